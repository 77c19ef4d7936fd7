/*
 * Stores sets of DataSets in one file as a zip archive whose bytes are encrypted as a whole by
 * Cipher, one zip entry per DataSet, with text held as UTF-16. UlozitDDS writes such a file and
 * NacistDDS reads it back in entry order. NacistDDSUlozitDoSouboru unpacks a two-entry file into
 * two XML files, and UlozitDDSZeSouboru packs two such XML files back into the same encrypted
 * format. Entry order carries the meaning: entry 0 holds the code lists and entry 1 the data,
 * which PreulozitDoXML relies on when it writes readable XML copies.
 */
using System;
using System.IO;
using System.Text;
using System.Data;

using CYVETO.CYVETOFramework.Security;

namespace CYVETO.EDS.Base
{
 
	public class cFileDataEDS
	{
   
		/// <summary>
		/// Each DataSet is written with its schema into its own zip entry in memory, named after
		/// DataSetName; only after the archive is finished are its bytes encrypted and written to
		/// fileName.
		/// </summary>
		public static void UlozitDDS(string fileName, DataSet[] dds)
		{
      // Zabaleni do ZIPu
      MemoryStream ms = new MemoryStream(1024 * 64);
      ICSharpCode.SharpZipLib.Zip.ZipOutputStream zos = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(ms);
      zos.SetComment("Calvidor Software spol. s r.o.");
      // One writer wraps the zip stream for every entry, so text goes into whichever entry was
      // opened last by PutNextEntry.
      StreamWriter sw = new StreamWriter(zos, Encoding.Unicode);
      // Skladame zpusobem vyvazeni casu a vysledne velikosti souboru strek XML
      zos.SetLevel(5);
			zos.UseZip64 = ICSharpCode.SharpZipLib.Zip.UseZip64.Off;
      foreach (DataSet ds in dds)
      {
        zos.PutNextEntry(new ICSharpCode.SharpZipLib.Zip.ZipEntry(ds.DataSetName));
        ds.WriteXml(sw, System.Data.XmlWriteMode.WriteSchema);
      }
      sw.Flush();
      // Closing the writer and then the zip stream finishes the archive, including its central
      // directory, before its bytes are read below.
      sw.Close();

      zos.Flush();
      zos.Close();

      ms.Close();

      Cipher cipher = new Cipher();
      // FileMode.Create overwrites any existing file of that name.
      FileStream fs1 = new FileStream(fileName, FileMode.Create);
      BinaryWriter bw1 = new BinaryWriter(fs1);
      // MemoryStream.ToArray still returns the buffer after the stream is closed, so the complete
      // finished archive is what gets encrypted.
      bw1.Write(cipher.EncryptBytes(ms.ToArray()));
      bw1.Close();
      fs1.Close();
		}


		/// <summary>
		/// Packs the code-list file as entry "0" and the data file as entry "1", so the result
		/// reads like a UlozitDDS file. The new file goes next to the data file. For example,
		/// fileData "C:\x\a.data.XML" yields "C:\x\a.data_opraveny.EDS", or ".SMVS" when the data
		/// lacks the EDS marker.
		/// </summary>
		public static string UlozitDDSZeSouboru(string fileCiselniky, string fileData)
    {
			bool is_EDS = true; // true => EDS , false => SMVS
      StreamReader srd = null;
      MemoryStream ms = new MemoryStream(1024 * 64);
      ICSharpCode.SharpZipLib.Zip.ZipOutputStream zos = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(ms);
      zos.SetComment("Calvidor Software spol. s r.o.");

      string fileName;
      byte[] buffer = null;
			for (int i = 0; i < 2; i++)
			{
				if (i == 0) fileName = fileCiselniky; else fileName = fileData;
				zos.SetLevel(5);
				zos.UseZip64 = ICSharpCode.SharpZipLib.Zip.UseZip64.Off;
				// Zabaleni do ZIPu
				zos.PutNextEntry(new ICSharpCode.SharpZipLib.Zip.ZipEntry(i.ToString()));
				srd = new StreamReader(fileName);
				String sData = srd.ReadToEnd();
				srd.Close();
				// Only the data file, on the second pass, decides the output extension, by a plain
				// text search for the projektEDS="E" attribute.
				if (i == 1) is_EDS = sData.Contains("msprop:projektEDS=\"E\"");
        Encoding encoding = Encoding.Unicode;
        // Text is re-encoded as UTF-16 so that readers opening the archive with Encoding.Unicode
        // decode it the same way as entries written by UlozitDDS.
        buffer = encoding.GetBytes(sData);

				zos.Write(buffer, 0, buffer.Length);
			  srd = null;
	      buffer = null;
			}
			zos.Close();
			ms.Close();

      Cipher cipher = new Cipher();
			fileName = Path.Combine(Path.GetDirectoryName(fileData), 
															Path.GetFileNameWithoutExtension(fileData)) + "_opraveny." + (is_EDS ? "EDS" : "SMVS");
			FileStream fs1 = new FileStream(fileName, FileMode.Create);
      BinaryWriter bw1 = new BinaryWriter(fs1);
      bw1.Write(cipher.EncryptBytes(ms.ToArray()));
      bw1.Close();
      fs1.Close();
			return fileName;
		}


		// Nacteni ze zakodovaneho souboru
		public static DataSet[] NacistDDS(string fileName, int count)
    {
			// count must be at least the number of zip entries, or dds[pos] runs past the array;
			// slots beyond the entry count stay null.
			DataSet[] dds = new DataSet[count];
			int pos = 0;

			FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
			BinaryReader br = new BinaryReader(fs);
			byte[] bytes = new byte[fs.Length];
			br.Read(bytes, 0, bytes.Length);
			br.Close();
			fs.Close();

      Cipher cipher = new Cipher();
			// The whole file is decrypted first, and only the decrypted bytes are read as a zip
			// stream.
			MemoryStream ms = new MemoryStream(cipher.DecryptBytes(bytes));

      ICSharpCode.SharpZipLib.Zip.ZipInputStream zis = new ICSharpCode.SharpZipLib.Zip.ZipInputStream(ms);
      StreamReader sr = new StreamReader(zis, Encoding.Unicode);

      ICSharpCode.SharpZipLib.Zip.ZipEntry entry;
			while ((entry = zis.GetNextEntry()) != null)
			{
          dds[pos] = new DataSet();
        dds[pos].ReadXml(sr);
        pos++;
			}
			zis.Close();

			return dds;
		}


    public static void NacistDDSUlozitDoSouboru(string fileName)
		{
			NacistDDSUlozitDoSouboru(fileName, null, null);
		}

		//Nacteni ze zakodovaneho souboru
    public static void NacistDDSUlozitDoSouboru(string fileName, string fileCiselniky, string fileData)
    {
			DataSet[] dds = new DataSet[2];
			int pos = 0;

			FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
			BinaryReader br = new BinaryReader(fs);
			byte[] bytes = new byte[fs.Length];
			br.Read(bytes, 0, bytes.Length);
			br.Close();
			fs.Close();
			// Empty output names default to siblings of the input file, e.g. "D:\a.EDS" gives
			// "D:\a.ciselniky.XML" and "D:\a.data.XML".
			if (string.IsNullOrEmpty(fileCiselniky)) fileCiselniky = Path.Combine(Path.GetDirectoryName(fileName), 
																												Path.GetFileNameWithoutExtension(fileName)) + ".ciselniky.XML";
			if (string.IsNullOrEmpty(fileData)) fileData = Path.Combine(Path.GetDirectoryName(fileName), 
																												Path.GetFileNameWithoutExtension(fileName)) + ".data.XML";
			
			Cipher cipher = new Cipher();
			MemoryStream ms = new MemoryStream(cipher.DecryptBytes(bytes));

			ICSharpCode.SharpZipLib.Zip.ZipInputStream zis = new ICSharpCode.SharpZipLib.Zip.ZipInputStream(ms);
			StreamReader sr = new StreamReader(zis, Encoding.Unicode);

			ICSharpCode.SharpZipLib.Zip.ZipEntry entry;
			long len = 0;
			string data = string.Empty;
			byte[] buffer = null;
			while ((entry = zis.GetNextEntry()) != null)
			{
				string fName;
				// Entry 0 goes to the code-list file; every later entry is written to the data
				// file, and each one replaces the file's contents because append is false.
				if (pos == 0) fName = fileCiselniky; else fName = fileData;
				StreamWriter sw = new StreamWriter(fName, false, Encoding.Unicode);
				if (entry.Size > 0)
				{
					int readedBytes = 2048;
					// The buffer is sized to the entry's uncompressed size, and 2048-byte chunks
					// are copied in at offset len until Read returns 0 at the end of the entry.
					buffer = new byte[entry.Size];
					byte[] buffer2 = new byte[2048];
					while (true)
					{
						readedBytes = zis.Read(buffer2, 0, buffer2.Length);
						if (readedBytes > 0)
						{
							Array.Copy(buffer2, 0, buffer, len, readedBytes);
							len += readedBytes;
						}
						else break;
					}
				}
        Encoding encoding = Encoding.Unicode;
        data = encoding.GetString(buffer);
				sw.Write(data);
				sw.Flush();
				sw.Close();
				data = string.Empty;
				// Resetting buffer and len lets the next entry fill its own buffer from offset 0.
				buffer = null;
				len = 0;
        pos++;
			}
			zis.Close();
		}



		/// <summary>
		/// Loads a file that holds exactly two entries. The data DataSet (index 1) goes to
		/// "&lt;name&gt;.XML" and the code lists (index 0) go to "&lt;name&gt;.ciselniky.XML", both
		/// written without a schema because WriteXml is called without a mode.
		/// </summary>
		static public void PreulozitDoXML (string fileName)
		{
			Console.WriteLine(fileName);
			DataSet[] dds = NacistDDS(fileName, 2);
			Console.WriteLine("Data načtena");
			string filePath = Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileNameWithoutExtension(fileName)) + ".XML";
			StreamWriter sw = new StreamWriter(filePath, false);
			Console.WriteLine("Data uložena do " + filePath);
			dds[1].WriteXml(sw);
			sw.Close();

			filePath = Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileNameWithoutExtension(fileName)) + ".ciselniky.XML";
			sw = new StreamWriter(filePath, false);
			Console.WriteLine("Data uložena do " + filePath);
			dds[0].WriteXml(sw);
			sw.Close();
		}

    public cFileDataEDS()
    { 
    }
	}
}
