/* Stand-in for the older TW device library that TVComm.TWOper loads (TVComm.TWCommunication):
 * the ValdetroTW30.dll stand-in compiled with TW_LIB, which gives the subset of exports and the
 * parameter lists that TWCommunication binds; built as ValdetroTW.dll. */
#define DEV_NAME "tw"
#define TW_LIB
#include "../tw30/tw30.c"
