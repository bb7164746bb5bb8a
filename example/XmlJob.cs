// J3 XML documents: Xml
using Ixtevio;

namespace Example {
	
	public static class XmlJob {
		
		public static void run() {
			const string job = "J3 XML documents";
		}
	}
}
