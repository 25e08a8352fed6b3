// Stand-in for HvmSh.exe, the command-line shell of the HVM (the hypervisor on each blade) that
// HVMAdapter (ZalroDex/src/Adapter/HVM) starts for every HVM command. It keeps each HVM's
// state in a file keyed by -host= (HvmState.cs) and answers in the formats the adapter parses.
// Any 127.0.0.x address stands for one HVM; HVMSH_STATE_DIR names the state folder.
using System;

namespace HvmShStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            Console.Out.Flush();
            return Shell.Run(args, Console.In, Console.Out, Console.Error);
        }
    }
}
