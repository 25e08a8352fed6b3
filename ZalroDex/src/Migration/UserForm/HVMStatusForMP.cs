/*
 * Four MP status values with implicit numbers, NORMAL 0 to UPDATEFAIL 3, so reordering members
 * changes them.
 */
namespace ZalroDex.Migration.UserForm {
	//----------------------------------------------------------------------------//
	//	MP状態
	//----------------------------------------------------------------------------//
	public enum HVMStatusForMP {
		NORMAL,			
		DISCONNECT,		
		NOSUPPORT,      
		UPDATEFAIL,     
	};
}
