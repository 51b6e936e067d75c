/* Stand-in for the D102B device library that TVComm.TVII.D102BOper loads (through
 * D102BCommunication): the ValdetroD202.dll stand-in compiled with D102B, which gives the subset
 * of exports and the parameter lists that D102BCommunication binds; built as ValdetroD102B.dll. */
#define DEV_NAME "d102b"
#define D102B
#include "../d202/d202.c"
