/*
 * Lets a Stream be tested as a bool, where null gives false without any native call.
 */
namespace Ixtevio {
public partial class Stream {

	public static implicit operator bool (Stream ptr) {
		return ptr != null && tsStream_isValidPtr(ptr.getSelf());
	}
} }
