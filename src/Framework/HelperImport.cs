/*
 * Turns a comma separated file into a DataTable of string columns. ReadRecords splits the whole
 * text into records of fields and keeps track of quoting. LoadTableFromCSV names the columns from
 * the first record and adds each later record as a row.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;

namespace Veldazo
{
	public static class HelperImport
	{
		/// <summary>
		/// Reads a comma separated file into a table of text columns named by its first line. A
		/// field in double quotes may hold commas, line breaks and doubled quotes.
		/// </summary>
		public static DataTable LoadTableFromCSV(string pathAndFilename, string tableName)
		{
			DataTable table = new DataTable(tableName);
			// The whole file is read into memory at once, so a quoted field can run over several
			// lines.
			List<List<string>> records = ReadRecords(File.ReadAllText(pathAndFilename));
			if (records.Count == 0)
			{
				return table;
			}
			foreach (string heading in records[0])
			{
				string name = heading.Trim();
				if (name == "" || table.Columns.Contains(name))
				{
					// A blank or repeated heading gets a name built from its position. A second
					// "Code" heading in the third place becomes "CodeColumn3", and a blank fourth
					// heading becomes "Column4".
					name = name + "Column" + (table.Columns.Count + 1);
				}
				table.Columns.Add(name, typeof(string));
			}
			for (int i = 1; i < records.Count; i++)
			{
				List<string> fields = records[i];
				// A blank line parses as one empty field, so it is skipped rather than added as an
				// empty row.
				if (fields.Count == 1 && fields[0] == "")
				{
					continue;
				}
				// A row with more fields than headings widens the table with extra columns named
				// by position. A shorter row leaves its trailing columns DBNull.
				while (table.Columns.Count < fields.Count)
				{
					table.Columns.Add("Column" + (table.Columns.Count + 1), typeof(string));
				}
				DataRow row = table.NewRow();
				for (int j = 0; j < fields.Count; j++)
				{
					row[j] = fields[j];
				}
				table.Rows.Add(row);
			}
			return table;
		}

		private static List<List<string>> ReadRecords(string text)
		{
			List<List<string>> records = new List<List<string>>();
			List<string> fields = new List<string>();
			StringBuilder field = new StringBuilder();
			bool inQuotes = false;
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				if (inQuotes)
				{
					// Inside quotes, a doubled quote stands for one quote character and both
					// characters are consumed. A single quote ends the quoted part.
					if (c == '"' && i + 1 < text.Length && text[i + 1] == '"')
					{
						field.Append('"');
						i++;
					}
					else if (c == '"')
					{
						inQuotes = false;
					}
					else
					{
						field.Append(c);
					}
				}
				else if (c == '"')
				{
					// A quote starts quoting anywhere in a field, and the quote characters
					// themselves are never kept in the value.
					inQuotes = true;
				}
				else if (c == ',')
				{
					fields.Add(field.ToString());
					field.Length = 0;
				}
				else if (c == '\r' || c == '\n')
				{
					// A CR LF pair ends one record, not two. A lone CR or a lone LF also ends one
					// record.
					if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n')
					{
						i++;
					}
					fields.Add(field.ToString());
					field.Length = 0;
					records.Add(fields);
					fields = new List<string>();
				}
				else
				{
					field.Append(c);
				}
			}
			// Text with no final line break still yields its last record, while a trailing line
			// break adds no empty record.
			if (field.Length > 0 || fields.Count > 0)
			{
				fields.Add(field.ToString());
				records.Add(fields);
			}
			return records;
		}
	}
}
