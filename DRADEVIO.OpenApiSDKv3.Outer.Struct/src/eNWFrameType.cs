/*
 * Frame type with implicit values Auto 0 to EthernetSnap 4 and Unidentified -1. Unlike most
 * sibling enums, it has no Serializable attribute.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
	public enum  eNWFrameType {
		
		Auto,
		
		Ethernet802_3,
		
		EthernetII,
		
		Ethernet802_2,
		
		EthernetSnap,
		
		Unidentified = -1,
	}
}
