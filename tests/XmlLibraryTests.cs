using System.IO;
using System.Linq;
using System.Xml.Serialization;
using NORNENIALibrary_RALTENOR.BufferComponent;
using Xunit;

namespace tests
{
	public class XmlLibraryTests
	{
		const string Document = @"<COMPONENTHISTORY xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance'>
  <EQ_ID>EQ01</EQ_ID>
  <LOT_ID>LOT-1</LOT_ID><LOT_ID xsi:nil='true'/><LOT_ID>LOT-3</LOT_ID>
  <BATCH_ID>B-1</BATCH_ID><BATCH_ID>B-2</BATCH_ID>
  <PRODUCT panel_size='55' model_name='M55' process_mode='PM'>P-1</PRODUCT><PRODUCT>P-2</PRODUCT>
  <STEP_SEQ>S-1</STEP_SEQ><STEP_SEQ>S-2</STEP_SEQ>
  <CST_ID>C-1</CST_ID><CST_ID>C-2</CST_ID>
</COMPONENTHISTORY>";

		[Fact]
		public void ComponentHistoryIsReadAndWrittenBack()
		{
			XmlSerializer xs = new XmlSerializer(typeof(COMPONENTHISTORY));
			StringWriter sw = new StringWriter();
			xs.Serialize(sw, xs.Deserialize(new StringReader(Document)));
			COMPONENTHISTORY ch = (COMPONENTHISTORY)xs.Deserialize(new StringReader(sw.ToString()));

			Assert.Equal("EQ01", ch.EQ_ID);
			Assert.Equal(new[] { "LOT-1", null, "LOT-3" }, ch.LOT_ID.Select(x => x == null ? null : x.Value));
			Assert.Equal(new[] { "B-1", "B-2" }, ch.BATCH_ID.Select(x => x.Value));
			Assert.Equal(new[] { "P-1", "P-2" }, ch.PRODUCT.Select(x => x.Value));
			Assert.Equal(new[] { "55", "M55", "PM" }, new[] { ch.PRODUCT[0].panel_size, ch.PRODUCT[0].model_name, ch.PRODUCT[0].process_mode });
			Assert.Equal(new[] { "S-1", "S-2" }, ch.STEP_SEQ.Select(x => x.Value));
			Assert.Equal(new[] { "C-1", "C-2" }, ch.CST_ID.Select(x => x.Value));
		}
	}
}
