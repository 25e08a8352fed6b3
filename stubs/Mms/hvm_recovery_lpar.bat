#!/bin/sh
# Stand-in for hvm_recovery_lpar.bat, the migration management service client script: passes its
# arguments (--mms <ip>:<port> ...) to hvm_mms.exe, which sends the request to the running service.
exec mono "$(dirname "$0")/hvm_mms.exe" recovery "$@"
