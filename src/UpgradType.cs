/*
 * Six upgradable parts, valued 0 to 5, matching UpgradeCallback's buttons.
 */
using System;

[Serializable]
public enum UpgradType
{
	ENGINE,
	TURBO,
	INTAKE,
	BODY,
	TIRES,
	NITOUS
}
