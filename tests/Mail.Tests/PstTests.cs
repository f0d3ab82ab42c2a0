using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using App.Mail;
using App.Text;
using MailBee.Outlook;
using Properties;
using Xunit;

namespace Mail.Tests
{
	public class PstTests
	{
		[Fact]
		public void DistributionListMembers()
		{
			using (FileStream stream = File.OpenRead(DataFile("dist-list.pst")))
			{
				PstFile file = new PstFile(stream);
				NamedPropertyReader list = Assert.IsType<NamedPropertyReader>(PstObject.LoadObject(file, 2097188));
				object[] members = list.ReadPropertyValues();
				Assert.Equal(3, members.Length);
				List<string> found = new List<string>();
				foreach (object member in members)
				{
					NamedPropertyReader.NamedProperty oneOff = member as NamedPropertyReader.NamedProperty;
					if (oneOff != null)
					{
						found.Add(oneOff.GetPropertyName() + " <" + oneOff.GetValueText() + "> " + oneOff.GetPropertySet());
					}
					else
					{
						EmbeddedObject contact = Assert.IsType<EmbeddedObject>(member);
						found.Add(contact.GetStringValue(file.ResolvePropertyId(0x8083, 2)));
					}
				}
				found.Sort(StringComparer.Ordinal);
				Assert.Equal(new[] { "contact1@rjohnson.id.au", "dist name 1 <dist1@rjohnson.id.au> SMTP", "dist name 2 <dist2@rjohnson.id.au> SMTP" }, found);
			}
		}

		private static string DataFile(string name)
		{
			string dir = AppContext.BaseDirectory;
			while (!File.Exists(Path.Combine(dir, "src", "Mail.csproj")))
			{
				dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
			}
			return Path.Combine(dir, "..", "shared", "testdata", name);
		}
	}
}
