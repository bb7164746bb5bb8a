/*
 * Binding options as distinct bits: BindFlagFixed | BindFlagRead yields 0x3.
 */
namespace Ixtevio {
public enum BindFlags : uint
{
	BindFlagNone = 0x0,
	BindFlagFixed = 0x1,
	BindFlagRead = 0x2,
};

}
