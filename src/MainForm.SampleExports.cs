/*
 * Builds short text documents in memory and hands each one to OpenFile as though it had been read
 * from a file, with one button handler per sample, plus a reader for a boolean stored encrypted in
 * the registry and a loader for an embedded resource. Each sample handler follows the same order:
 * wrap a MemoryStream in a ConditionalCloseStream with base closing turned off, write StringTable
 * lines through a StreamWriter, close the writer, rewind to position 0, call OpenFile, then turn
 * base closing back on and close. Nested finally blocks dispose the writer, the wrapper and the
 * buffer in that order even when OpenFile throws. GenerateRandomLayout is the only generator with
 * random content; the others write fixed lines, some scaled by the current unit setting.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

public sealed partial class MainForm : Form
{
	/// <summary>
	/// Returns true only when the registry value decrypts to text whose first four characters parse
	/// as true; bool.TryParse ignores case, so "TRUE" counts, while a four-character slice can
	/// never hold "false". A null key or null value data leaves the false default. Any exception,
	/// including decrypted text shorter than four characters making Substring throw, is swallowed
	/// by the empty catch and also yields false.
	/// </summary>
	private bool ReadRegistryFlag()
	{
		bool Flag = false;
		try
		{
			RegistryKey Key = OpenRegistryKey();
			if(Key != null)
			{
				byte[] Data = RegistryReader.ReadValue(Key, StringTable.Get(1491389511), StringTable.Get(1491439403));
				if(Data != null)
				{
					// The encrypted bytes are read from Input and the decrypted bytes collected in
					// Output, each disposed in its own finally block.
					MemoryStream Input = new MemoryStream(Data);
					try
					{
						MemoryStream Output = new MemoryStream();
						try
						{
							StreamCipher.Decrypt(Input, Output);
							// Encoding.ASCII turns every byte above 127 into '?', so only plain
							// ASCII text can parse.
							string Text = Encoding.ASCII.GetString(Output.ToArray());
							Text = Text.Substring(0, 4);
							// TryParse sets Flag to false when it fails, so a slice that is not a
							// boolean also gives false.
							bool.TryParse(Text, out Flag);
						}
						finally
						{
							Output.Dispose();
						}
					}
					finally
					{
						Input.Dispose();
					}
				}
			}
		}
		catch
		{
		}
		return Flag;
	}

	/// <summary>
	/// Does nothing unless AppContext reports a connection. isBusy2 is only moved from false to
	/// true here, and the status text is cleared only at that moment, while the form settings are
	/// saved on every connected click.
	/// </summary>
	private void OnCheckClicked(object sender, EventArgs e)
	{
		if(AppContext.IsConnected())
		{
			if(!isBusy2)
			{
				isBusy2 = !isBusy2;
				statusLabel2.Text = string.Empty;
			}
			
			//Save the form size
			AppContext.GetDatabase().SaveFormSettings(this, AppContext.GetFormSizeLocation());
		}
	}
	
	/// <summary>
	/// Unlike OnCheckClicked, this flips isBusy2 on every call, so two clicks restore its earlier
	/// value, and the status label is cleared each time. The body writes three lines and passes
	/// them to OpenFile.
	/// </summary>
	private void OnWriteTemplateClicked(object sender, EventArgs e)
	{
		isBusy2 = !isBusy2;
		statusLabel2.Text = string.Empty;
		
		//Create a buffer
		MemoryStream Buffer = new MemoryStream();
		
		try
		{
			// All writing and every later close goes through this wrapper rather than Buffer
			// directly.
			ConditionalCloseStream Profile = new ConditionalCloseStream(Buffer);
			try
			{
				Profile.SetCloseBase(false);		//Most errors are because the stream is closed before we're finished processing, don't!
				
				StreamWriter Stream = new StreamWriter(Profile);
				try
				{
					// Entry 1491422083 is written first and last here and in every sample below
					// except the footer, so those documents share their first and last lines.
					Stream.WriteLine(StringTable.Get(1491422083));
					Stream.WriteLine(StringTable.Get(1491389537));
					Stream.WriteLine(StringTable.Get(1491422083));
					
					// Closing the writer flushes its buffered text into Profile; without this the
					// data could still be sitting in the writer when OpenFile reads.
					Stream.Close();
				}
				finally
				{
					Stream.Dispose();
				}
				Profile.Position = 0;		//Reset the pointer so we process from the beginning of the file
				
				// OpenFile reads from Profile while Buffer is still open; every sample handler
				// passes this same StringTable entry as the name.
				OpenFile(StringTable.Get(1491389841), Profile, false, default(EncodingMode));
				// Base closing is switched back on only after OpenFile returns, so the Close that
				// follows is no longer held back from Buffer.
				Profile.SetCloseBase(true);
				Profile.Close();
			}
			finally
			{
				Profile.Dispose();
			}
			// On the normal path both this Close and the Dispose in the finally run; after an
			// exception only the Dispose runs.
			Buffer.Close();
		}
		finally
		{
			//Always dispose
			Buffer.Dispose();
		}
	}
	
	/// <summary>
	/// Opens a resource embedded in the running assembly and passes it to OpenFile with a null
	/// name; the using block disposes the stream even if OpenFile throws.
	/// </summary>
	private void OnLoadResourceClicked(object sender, EventArgs e)
	{
		using(Stream Resource = Assembly.GetExecutingAssembly().GetManifestResourceStream(StringTable.Get(1491389827)))
		{
			OpenFile(null, Resource, false, default(EncodingMode));
			Resource.Close();
		}
	}
	
	/// <summary>
	/// Writes the shared first line, one formatted line and the shared last line.
	/// </summary>
	private void OnExportSampleClicked(object sender, EventArgs e)
	{
		//Create a buffer
		MemoryStream Buffer = new MemoryStream();
		
		try
		{
			ConditionalCloseStream Profile = new ConditionalCloseStream(Buffer);
			try
			{
				Profile.SetCloseBase(false);		//Most errors are because the stream is closed before we're finished processing, don't!
				
				StreamWriter Stream = new StreamWriter(Profile);
				try
				{
					// TabCount supplies both format arguments: 2 * 25 = 50 and 25.
					int TabCount = 25;
					Stream.WriteLine(StringTable.Get(1491422083));
					// With a bound of 1 the formatted line is written exactly once.
					for(int Loop = 0; Loop < 1; Loop++)
						Stream.WriteLine(string.Format(StringTable.Get(1491389856), 2 * TabCount, TabCount));
					Stream.WriteLine(StringTable.Get(1491422083));
					
					Stream.Close();
				}
				finally
				{
					Stream.Dispose();
				}
				Profile.Position = 0;		//Reset the pointer so we process from the beginning of the file
				
				OpenFile(StringTable.Get(1491389841), Profile, false, default(EncodingMode));
				Profile.SetCloseBase(true);
				Profile.Close();
			}
			finally
			{
				Profile.Dispose();
			}
			Buffer.Close();
		}
		finally
		{
			//Always dispose
			Buffer.Dispose();
		}
	}

	/// <summary>
	/// Same steps as OnExportSampleClicked, but two fixed lines come before the formatted one and
	/// it uses another format entry; the arguments are again 50 and 25.
	/// </summary>
	private void OnExportSampleTwoClicked(object sender, EventArgs e)
	{
		//Create a buffer
		MemoryStream Buffer = new MemoryStream();
		
		try
		{
			ConditionalCloseStream Profile = new ConditionalCloseStream(Buffer);
			try
			{
				Profile.SetCloseBase(false);		//Most errors are because the stream is closed before we're finished processing, don't!
				
				StreamWriter Stream = new StreamWriter(Profile);
				try
				{
					int TabCount = 25;
					Stream.WriteLine(StringTable.Get(1491422083));
					Stream.WriteLine(StringTable.Get(1491389894));
					Stream.WriteLine(StringTable.Get(1491389939));
					for(int Loop = 0; Loop < 1; Loop++)
						Stream.WriteLine(string.Format(StringTable.Get(1491389935), 2 * TabCount, TabCount));
					Stream.WriteLine(StringTable.Get(1491422083));
					
					Stream.Close();
				}
				finally
				{
					Stream.Dispose();
				}
				Profile.Position = 0;		//Reset the pointer so we process from the beginning of the file
				
				OpenFile(StringTable.Get(1491389841), Profile, false, default(EncodingMode));
				Profile.SetCloseBase(true);
				Profile.Close();
			}
			finally
			{
				Profile.Dispose();
			}
			Buffer.Close();
		}
		finally
		{
			//Always dispose
			Buffer.Dispose();
		}
	}
	
	/// <summary>
	/// Writes a single fixed StringTable line between the shared first and last lines, with nothing
	/// formatted.
	/// </summary>
	private void OnExportHeaderClicked(object sender, EventArgs e)
	{
		MemoryStream Buffer = new MemoryStream();
		
		try
		{
			ConditionalCloseStream Profile = new ConditionalCloseStream(Buffer);
			try
			{
				Profile.SetCloseBase(false);		//Most errors are because the stream is closed before we're finished processing, don't!
				
				StreamWriter Stream = new StreamWriter(Profile);
				try
				{
					Stream.WriteLine(StringTable.Get(1491422083));
					Stream.WriteLine(StringTable.Get(1491389700));
					Stream.WriteLine(StringTable.Get(1491422083));
					
					Stream.Close();
				}
				finally
				{
					Stream.Dispose();
				}
				Profile.Position = 0;		//Reset the pointer so we process from the beginning of the file
				
				OpenFile(StringTable.Get(1491389841), Profile, false, default(EncodingMode));
				Profile.SetCloseBase(true);
				Profile.Close();
			}
			finally
			{
				Profile.Dispose();
			}
			Buffer.Close();
		}
		finally
		{
			//Always dispose
			Buffer.Dispose();
		}
	}


	/// <summary>
	/// The single formatted line receives 50, or 2 when the current unit is inches.
	/// </summary>
	private void OnExportUnitsClicked(object sender, EventArgs e)
	{
		MemoryStream Buffer = new MemoryStream();
		
		try
		{
			ConditionalCloseStream Profile = new ConditionalCloseStream(Buffer);
			try
			{
				int TabCount = 50;
				
				if(AppSettings.GetCurrentUnit() == AxisMapper.UNITS.Inches)
					TabCount = 2;
				
				Profile.SetCloseBase(false);		//Most errors are because the stream is closed before we're finished processing, don't!
				
				StreamWriter Stream = new StreamWriter(Profile);
				try
				{
					Stream.WriteLine(StringTable.Get(1491422083));
					Stream.WriteLine(string.Format(StringTable.Get(1491389759), TabCount ));
					Stream.WriteLine(StringTable.Get(1491422083));
					
					Stream.Close();
				}
				finally
				{
					Stream.Dispose();
				}
				Profile.Position = 0;		//Reset the pointer so we process from the beginning of the file
				
				OpenFile(StringTable.Get(1491389841), Profile, false, default(EncodingMode));
				Profile.SetCloseBase(true);
				Profile.Close();
			}
			finally
			{
				Profile.Dispose();
			}
			Buffer.Close();
		}
		finally
		{
			//Always dispose
			Buffer.Dispose();
		}
	}
	
	/// <summary>
	/// Writes ten lines between the shared first and last lines, mixing one unformatted entry with
	/// formatted ones driven by TabCount 150 and TabSpacing 3.
	/// </summary>
	private void OnExportGridClicked(object sender, EventArgs e)
	{
		MemoryStream Buffer = new MemoryStream();
		
		try
		{
			ConditionalCloseStream Profile = new ConditionalCloseStream(Buffer);
			try
			{
				int TabCount = 150;
				int TabSpacing = 3;
				
				Profile.SetCloseBase(false);		//Most errors are because the stream is closed before we're finished processing, don't!
				
				StreamWriter Stream = new StreamWriter(Profile);
				try
				{
					Stream.WriteLine(StringTable.Get(1491422083));
					Stream.WriteLine(string.Format(StringTable.Get(1491389537)));
					// Format entry 1491453072 is filled with -3 and then 3, and this pair recurs
					// after each of the lines that follow.
					Stream.WriteLine(string.Format(StringTable.Get(1491453072), -TabSpacing));
					Stream.WriteLine(string.Format(StringTable.Get(1491453072), TabSpacing));
					Stream.WriteLine(string.Format(StringTable.Get(1491389783), -TabCount));
					Stream.WriteLine(string.Format(StringTable.Get(1491453072), -TabSpacing));
					// -TabCount and TabCount give -150 and 150, filling the same format entry that
					// OnExportSampleClicked fills with 50 and 25.
					Stream.WriteLine(string.Format(StringTable.Get(1491389856), -TabCount, TabCount));
					Stream.WriteLine(string.Format(StringTable.Get(1491453072), TabSpacing));
					Stream.WriteLine(string.Format(StringTable.Get(1491389537)));
					Stream.WriteLine(string.Format(StringTable.Get(1491453072), -TabSpacing));
					Stream.WriteLine(string.Format(StringTable.Get(1491453072), TabSpacing));
					Stream.WriteLine(StringTable.Get(1491422083));
					
					Stream.Close();
				}
				finally
				{
					Stream.Dispose();
				}
				Profile.Position = 0;		//Reset the pointer so we process from the beginning of the file
				
				OpenFile(StringTable.Get(1491389841), Profile, false, default(EncodingMode));
				Profile.SetCloseBase(true);
				Profile.Close();
			}
			finally
			{
				Profile.Dispose();
			}
			Buffer.Close();
		}
		finally
		{
			//Always dispose
			Buffer.Dispose();
		}
	}
	
	/// <summary>
	/// Same as OnExportUnitsClicked, 50 or 2 in inches, but with a different format entry.
	/// </summary>
	private void OnExportUnitsAltClicked(object sender, EventArgs e)
	{
		MemoryStream Buffer = new MemoryStream();
		
		try
		{
			ConditionalCloseStream Profile = new ConditionalCloseStream(Buffer);
			try
			{
				int TabCount = 50;
				
				if(AppSettings.GetCurrentUnit() == AxisMapper.UNITS.Inches)
					TabCount = 2;
				
				Profile.SetCloseBase(false);		//Most errors are because the stream is closed before we're finished processing, don't!
				
				StreamWriter Stream = new StreamWriter(Profile);
				try
				{
					Stream.WriteLine(StringTable.Get(1491422083));
					Stream.WriteLine(string.Format(StringTable.Get(1491389765), TabCount ));
					Stream.WriteLine(StringTable.Get(1491422083));
					
					Stream.Close();
				}
				finally
				{
					Stream.Dispose();
				}
				Profile.Position = 0;		//Reset the pointer so we process from the beginning of the file
				
				OpenFile(StringTable.Get(1491389841), Profile, false, default(EncodingMode));
				Profile.SetCloseBase(true);
				Profile.Close();
			}
			finally
			{
				Profile.Dispose();
			}
			Buffer.Close();
		}
		finally
		{
			//Always dispose
			Buffer.Dispose();
		}
	}


	/// <summary>
	/// Matches OnExportGridClicked line for line except that the line with -150 and 150 uses format
	/// entry 1491389821.
	/// </summary>
	private void OnExportGridAltClicked(object sender, EventArgs e)
	{
		MemoryStream Buffer = new MemoryStream();
		
		try
		{
			ConditionalCloseStream Profile = new ConditionalCloseStream(Buffer);
			try
			{
				int TabCount = 150;
				int TabSpacing = 3;
				
				Profile.SetCloseBase(false);		//Most errors are because the stream is closed before we're finished processing, don't!
				
				StreamWriter Stream = new StreamWriter(Profile);
				try
				{
					Stream.WriteLine(StringTable.Get(1491422083));
					Stream.WriteLine(string.Format(StringTable.Get(1491389537)));
					Stream.WriteLine(string.Format(StringTable.Get(1491453072), -TabSpacing));
					Stream.WriteLine(string.Format(StringTable.Get(1491453072), TabSpacing));
					Stream.WriteLine(string.Format(StringTable.Get(1491389783), -TabCount));
					Stream.WriteLine(string.Format(StringTable.Get(1491453072), -TabSpacing));
					Stream.WriteLine(string.Format(StringTable.Get(1491389821), -TabCount, TabCount));
					Stream.WriteLine(string.Format(StringTable.Get(1491453072), TabSpacing));
					Stream.WriteLine(string.Format(StringTable.Get(1491389537)));
					Stream.WriteLine(string.Format(StringTable.Get(1491453072), -TabSpacing));
					Stream.WriteLine(string.Format(StringTable.Get(1491453072), TabSpacing));
					Stream.WriteLine(StringTable.Get(1491422083));
					
					Stream.Close();
				}
				finally
				{
					Stream.Dispose();
				}
				Profile.Position = 0;		//Reset the pointer so we process from the beginning of the file
				
				OpenFile(StringTable.Get(1491389841), Profile, false, default(EncodingMode));
				Profile.SetCloseBase(true);
				Profile.Close();
			}
			finally
			{
				Profile.Dispose();
			}
			Buffer.Close();
		}
		finally
		{
			//Always dispose
			Buffer.Dispose();
		}
	}
	
	/// <summary>
	/// Writes eight fixed StringTable lines between the shared first and last lines; nothing is
	/// formatted, and entry 1491463068 appears twice.
	/// </summary>
	private void OnExportNotesClicked(object sender, EventArgs e)
	{
		MemoryStream Buffer = new MemoryStream();
		
		try
		{
			ConditionalCloseStream Profile = new ConditionalCloseStream(Buffer);
			try
			{
				Profile.SetCloseBase(false);		//Most errors are because the stream is closed before we're finished processing, don't!
				
				StreamWriter Stream = new StreamWriter(Profile);
				try
				{
					Stream.WriteLine(StringTable.Get(1491422083));
					Stream.WriteLine(StringTable.Get(1491463068));
					Stream.WriteLine(StringTable.Get(1491389075));
					Stream.WriteLine(StringTable.Get(1491463042));
					Stream.WriteLine(StringTable.Get(1491389067));
					Stream.WriteLine(StringTable.Get(1491463048));
					Stream.WriteLine(StringTable.Get(1491389090));
					Stream.WriteLine(StringTable.Get(1491463068));
					Stream.WriteLine(StringTable.Get(1491389145));
					Stream.WriteLine(StringTable.Get(1491422083));
					
					Stream.Close();
				}
				finally
				{
					Stream.Dispose();
				}
				Profile.Position = 0;		//Reset the pointer so we process from the beginning of the file
				
				OpenFile(StringTable.Get(1491389841), Profile, false, default(EncodingMode));
				Profile.SetCloseBase(true);
				Profile.Close();
			}
			finally
			{
				Profile.Dispose();
			}
			Buffer.Close();
		}
		finally
		{
			//Always dispose
			Buffer.Dispose();
		}
	}
	
	/// <summary>
	/// Asks for 3000 steps with rapids off and feeds on, so each accepted step writes one line from
	/// the second group of formats.
	/// </summary>
	private void OnRunDefaultClicked(object sender, EventArgs e)
	{
		GenerateRandomLayout(3000, false, true);
	}
	
	/// <summary>
	/// Writes DesiredPoints randomly chosen single-axis moves, tracking positions in xpos2, ypos2
	/// and apos2 from 0 and rejecting any move that would reach a limit from AppSettings. Axes 0
	/// and 1 move X down and up, 2 and 3 move Y, 4 and 5 move A. Rejected attempts decrement Loop
	/// before continue, so only accepted passes count and the number of tries is random.
	/// </summary>
	private void GenerateRandomLayout(int DesiredPoints, bool includeRapids, bool includeFeeds)
	{
		//Create a buffer
		MemoryStream Buffer = new MemoryStream();
		
		try
		{
			ConditionalCloseStream Profile = new ConditionalCloseStream(Buffer);
			try
			{
				// Upper bound on step length: 10, or 1 when inches are selected.
				int TabCount = 10;
				if(AppSettings.GetCurrentUnit() == AxisMapper.UNITS.Inches)
					TabCount = 1;
				// Positions carry over from step to step, and a step is kept only if the new
				// position stays strictly between AxisLimit1 and AxisLimit2.
				double xpos2 = 0;
				double ypos2 = 0;
				double apos2 = 0;
				
				Profile.SetCloseBase(false);		//Most errors are because the stream is closed before we're finished processing, don't!
				
				StreamWriter Stream = new StreamWriter(Profile);
				try
				{
					Stream.WriteLine(StringTable.Get(1491422083));
					
					// Because lastaxis starts at 0, axis 0 cannot be drawn on the first attempt.
					int lastaxis = 0;
					for (int Loop = 0; Loop < DesiredPoints; Loop++)
					{
						// Next(6) yields 0 to 5. A draw equal to the previous draw is rejected,
						// and lastaxis is set before the limit checks, so a draw that then fails a
						// limit still blocks that axis on the next attempt.
						int axis = MathHelpers.Rng.Next(6);
						if (axis == lastaxis)
						{
							Loop--;
							continue;
						}
						lastaxis = axis;

						// Step length lies in [0.05, TabCount + 0.05); with TabCount 10, a
						// NextDouble of 0.3 gives 3.05.
						double randomTabDouble = MathHelpers.Rng.NextDouble() * TabCount + 0.05;

						// The checks use <= and >=, so landing exactly on a limit is rejected too;
						// with xpos2 at 2 and AxisLimit1 X at -1, axis 0 with a step of 3.05 gives
						// -1.05 and is rejected.
						switch ( axis ) 
						{
							case 0:
								if (xpos2 - randomTabDouble <= AppSettings.GetCurrent().AxisLimit1.GetX())
								{Loop--; continue;}
								break;
							case 1:
								if (xpos2 + randomTabDouble >= AppSettings.GetCurrent().AxisLimit2.GetX())
								{Loop--; continue;}
								break;
							case 2:
								if (ypos2 - randomTabDouble <= AppSettings.GetCurrent().AxisLimit1.GetY())
								{Loop--; continue;}
								break;
							case 3:
								if (ypos2 + randomTabDouble >= AppSettings.GetCurrent().AxisLimit2.GetY())
								{Loop--; continue;}
								break;
							case 4:
								if (apos2 - randomTabDouble <= AppSettings.GetCurrent().AxisLimit1.GetA())
								{Loop--; continue;}
								break;
							case 5:
								if (apos2 + randomTabDouble >= AppSettings.GetCurrent().AxisLimit2.GetA())
								{Loop--; continue;}
								break;
						}
						// The position is updated inside the format call through -= or +=, so the
						// value written is the new position.
						if (includeRapids)
						{
							switch (axis)
							{
								
								case 0:
									// InvariantCulture keeps a period as the decimal separator on
									// any machine locale, writing 3.05 rather than 3,05.
									Stream.WriteLine(string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491389169), xpos2 -= randomTabDouble));
									break;
								
								case 1:
									Stream.WriteLine(string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491389169), xpos2 += randomTabDouble));
									break;
								
								case 2:
									Stream.WriteLine(string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491389163), ypos2 -= randomTabDouble));
									break;
								
								case 3:
									Stream.WriteLine(string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491389163), ypos2 += randomTabDouble));
									break;
								
								case 4:
									Stream.WriteLine(string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491388933), apos2 -= randomTabDouble));
									break;
								
								case 5:
									Stream.WriteLine(string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491388933), apos2 += randomTabDouble));
									break;
							}
							
							// When both options are on, a new length and axis are drawn for the
							// feed line and checked from the position the rapid just reached. A
							// failure here continues after the rapid line is already written and
							// its position kept, and that pass does not count toward
							// DesiredPoints. This second draw is not compared with lastaxis.
							if (includeFeeds)
							{
								randomTabDouble = MathHelpers.Rng.NextDouble() * TabCount + 0.05;
								axis = MathHelpers.Rng.Next(6);
								switch ( axis ) 
								{
									case 0:
										if (xpos2 - randomTabDouble <= AppSettings.GetCurrent().AxisLimit1.GetX())
										{Loop--; continue;}
										break;
									case 1:
										if (xpos2 + randomTabDouble >= AppSettings.GetCurrent().AxisLimit2.GetX())
										{Loop--; continue;}
										break;
									case 2:
										if (ypos2 - randomTabDouble <= AppSettings.GetCurrent().AxisLimit1.GetY())
										{Loop--; continue;}
										break;
									case 3:
										if (ypos2 + randomTabDouble >= AppSettings.GetCurrent().AxisLimit2.GetY())
										{Loop--; continue;}
										break;
									case 4:
										if (apos2 - randomTabDouble <= AppSettings.GetCurrent().AxisLimit1.GetA())
										{Loop--; continue;}
										break;
									case 5:
										if (apos2 + randomTabDouble >= AppSettings.GetCurrent().AxisLimit2.GetA())
										{Loop--; continue;}
										break;
								}
							}
						}
						
						// Each feed line writes the new position and a second value equal to the
						// step length times a factor in [0.5, 1.5), so a step of 4 gives between 2
						// and 6.
						if (includeFeeds)
						{
							switch (axis)
							{

								case 0:
									Stream.WriteLine(string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491388991), xpos2 -= randomTabDouble, (0.5 + MathHelpers.Rng.NextDouble()) * randomTabDouble));
									break;

								case 1:
									Stream.WriteLine(string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491389017), xpos2 += randomTabDouble, (0.5 + MathHelpers.Rng.NextDouble()) * randomTabDouble));
									break;

								case 2:
									Stream.WriteLine(string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491389027), ypos2 -= randomTabDouble, (0.5 + MathHelpers.Rng.NextDouble()) * randomTabDouble));
									break;

								case 3:
									Stream.WriteLine(string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491389325), ypos2 += randomTabDouble, (0.5 + MathHelpers.Rng.NextDouble()) * randomTabDouble));
									break;

								case 4:
									Stream.WriteLine(string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491389399), apos2 -= randomTabDouble, (0.5 + MathHelpers.Rng.NextDouble()) * randomTabDouble));
									break;

								case 5:
									Stream.WriteLine(string.Format(CultureInfo.InvariantCulture, StringTable.Get(1491389425), apos2 += randomTabDouble, (0.5 + MathHelpers.Rng.NextDouble()) * randomTabDouble));
									break;
							}
						}
					}
					// The shared last line follows the generated steps.
					Stream.WriteLine(StringTable.Get(1491422083));
						
					Stream.Close();
				}
				finally
				{
					Stream.Dispose();
				}
				Profile.Position = 0;		//Reset the pointer so we process from the beginning of the file
				
				OpenFile(StringTable.Get(1491389841), Profile, false, default(EncodingMode));
				Profile.SetCloseBase(true);
				Profile.Close();
			}
			finally
			{
				Profile.Dispose();
			}
			Buffer.Close();
		}
		finally
		{
			//Always dispose
			Buffer.Dispose();
		}
	}

	/// <summary>
	/// Writes one fixed line and three formatted ones; each gets TabCount 50 and a multiple of
	/// TabSpacing, giving (50, -50), (50, -100) and (50, -150).
	/// </summary>
	private void OnExportOffsetsClicked(object sender, EventArgs e)
	{
		MemoryStream Buffer = new MemoryStream();
		
		try
		{
			ConditionalCloseStream Profile = new ConditionalCloseStream(Buffer);
			try
			{
				int TabCount = 50;
				int TabSpacing = -50;
				
				Profile.SetCloseBase(false);		//Most errors are because the stream is closed before we're finished processing, don't!
				
				StreamWriter Stream = new StreamWriter(Profile);
				try
				{
					Stream.WriteLine(StringTable.Get(1491422083));
					Stream.WriteLine(StringTable.Get(1491389211));
					Stream.WriteLine(string.Format(StringTable.Get(1491389192), TabCount, TabSpacing ));
					Stream.WriteLine(string.Format(StringTable.Get(1491389192), TabCount, 2 * TabSpacing ));
					Stream.WriteLine(string.Format(StringTable.Get(1491389192), TabCount, 3 * TabSpacing ));
					Stream.WriteLine(StringTable.Get(1491422083));

					Stream.Close();
				}
				finally
				{
					Stream.Dispose();
				}
				Profile.Position = 0;		//Reset the pointer so we process from the beginning of the file
				
				OpenFile(StringTable.Get(1491389841), Profile, false, default(EncodingMode));
				Profile.SetCloseBase(true);
				Profile.Close();
			}
			finally
			{
				Profile.Dispose();
			}
			Buffer.Close();
		}
		finally
		{
			//Always dispose
			Buffer.Dispose();
		}
		
	}


	/// <summary>
	/// Same layout as OnExportOffsetsClicked with TabCount 20 and TabSpacing 150, giving (20, 150),
	/// (20, 300) and (20, 450).
	/// </summary>
	private void OnExportOffsetsAltClicked(object sender, EventArgs e)
	{
		MemoryStream Buffer = new MemoryStream();
		
		try
		{
			ConditionalCloseStream Profile = new ConditionalCloseStream(Buffer);
			try
			{
				int TabCount = 20;
				int TabSpacing = 150;
				
				Profile.SetCloseBase(false);		//Most errors are because the stream is closed before we're finished processing, don't!
				
				StreamWriter Stream = new StreamWriter(Profile);
				try
				{
					Stream.WriteLine(StringTable.Get(1491422083));
					Stream.WriteLine(StringTable.Get(1491389211));
					Stream.WriteLine(string.Format(StringTable.Get(1491389192), TabCount, TabSpacing ));
					Stream.WriteLine(string.Format(StringTable.Get(1491389192), TabCount, 2 * TabSpacing ));
					Stream.WriteLine(string.Format(StringTable.Get(1491389192), TabCount, 3 * TabSpacing ));
					Stream.WriteLine(StringTable.Get(1491422083));

					Stream.Close();
				}
				finally
				{
					Stream.Dispose();
				}
				Profile.Position = 0;		//Reset the pointer so we process from the beginning of the file
				
				OpenFile(StringTable.Get(1491389841), Profile, false, default(EncodingMode));
				Profile.SetCloseBase(true);
				Profile.Close();
			}
			finally
			{
				Profile.Dispose();
			}
			Buffer.Close();
		}
		finally
		{
			//Always dispose
			Buffer.Dispose();
		}
		
	}
	
	/// <summary>
	/// The only sample without the shared first and last line: it writes four fixed lines, opening
	/// with entry 1491462744 and ending with 1491462734.
	/// </summary>
	private void OnExportFooterClicked(object sender, EventArgs e)
	{
		MemoryStream Buffer = new MemoryStream();
		
		try
		{
			ConditionalCloseStream Profile = new ConditionalCloseStream(Buffer);
			try
			{
				Profile.SetCloseBase(false);		//Most errors are because the stream is closed before we're finished processing, don't!
				
				StreamWriter Stream = new StreamWriter(Profile);
				try
				{
					Stream.WriteLine(StringTable.Get(1491462744));
					Stream.WriteLine(StringTable.Get(1491389227));
					Stream.WriteLine(StringTable.Get(1491389254));
					Stream.WriteLine(StringTable.Get(1491462734));
					
					Stream.Close();
				}
				finally
				{
					Stream.Dispose();
				}
				Profile.Position = 0;		//Reset the pointer so we process from the beginning of the file
				
				OpenFile(StringTable.Get(1491389841), Profile, false, default(EncodingMode));
				Profile.SetCloseBase(true);
				Profile.Close();
			}
			finally
			{
				Profile.Dispose();
			}
			Buffer.Close();
		}
		finally
		{
			//Always dispose
			Buffer.Dispose();
		}
		
	}
}
