/*
 * Five plain states, valued 0 to 4 in declaration order.
 */
using System;

[Serializable]
public enum stateType
{
	Showing,
	Idel,
	Following,
	PaningOut,
	Finished
}
