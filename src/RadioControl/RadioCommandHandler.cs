/*
 * Reads framed commands byte by byte from a serial port and answers them, or replaces that loop
 * with a timer that periodically sends frequency and mode frames. A frame starts with two 254
 * bytes and ends at a 253 byte. The sender and receiver addresses found in each received frame are
 * stored in fields, and SendFrame writes them back swapped, so replies and timer frames go to the
 * last sender. AttachPort must run before RunReceiveLoop, because both the loop and SendFrame use
 * serialPort.
 */
using System;
using System.Threading;
using System.Timers;
using System.IO.Ports;

namespace RadioControl
{
public partial class RadioCommandHandler
{
	SerialPort serialPort = null;
	Thread pollThread;
	BlobStore protocolBytes;
	string radioModel;
	private System.Timers.Timer autoRateTimer;
    byte sourceAddress = 0, destinationAddress = 0;
	string lastResponse;

    bool isPaused = false;
    byte[] readBuffer = new byte[1];
    /// <summary>
    /// Holds one received frame of at most 1000 bytes. A frame with no 253 byte within that length
    /// is not processed.
    /// </summary>
    byte[] frameBuffer = new byte[1000];
    int frameLength = 0;
    bool isRunning = true;



    byte[] frameAck = { 254, 254, 224, 152, 251, 253 };
	byte[] frameNak = { 254, 254, 224, 152, 250, 253 };
	byte[] frequencyFrame = { 254, 254, 0, 152, 0, 0, 0, 0, 0, 0, 253 };
	byte[] modeFrame = { 254, 254, 0, 152, 1, 0, 0, 253 };
	byte[] extraFrame = { 254, 254, 0, 152, 21, 17, 0, 0, 253 };

	int pollCount = 0, errorCount = 0;
	int ackCount = 0, nakCount = 0;
	int timeoutCount = 0, echoCount = 0;
	int retryCount = 0, sequenceNumber = 0;
	bool echoEnabled = true;
        string commandText = "Microsoft SAPI Tokens\\Speech\\Voices\\Tokens";

	bool useAutoRate = false;

	public RadioCommandHandler() { }

	public void AttachPort(SerialPort port)
	{
		serialPort = port;
		radioModel = WelveTor.Properties.Settings.Default.IcomModel;
	}

	public void SetCommandText(string value) { commandText = value; }
	public void SetEchoEnabled(bool value) { echoEnabled = value; }
	public void SetUseAutoRate(bool value) { useAutoRate = value; }

    /* Sends commands to Serial Port */
    private void SendFrame(byte[] frame, int offset, int count)
	{
		// Swaps the addresses stored by the receive loop, so byte 2 gets the received byte 3 and
		// byte 3 gets the received byte 2.
		frame[2] = destinationAddress;
		frame[3] = sourceAddress;
		serialPort.Write(frame, offset, count);
	}

    private string DecodeResponse(byte[] frame, int count)
	{
		// Overwrites bytes 2 and 3 of the caller's buffer before decoding, so the caller's frame
		// is changed after this call.
		frame[2] = protocolBytes.RadioAddress;
		frame[3] = 244;
		lastResponse = DeviceCommands.ProcessBlock(frame, count);
		return lastResponse;
    }



    private void RunReceiveLoop()
	{
		bool e = false;
		frameAck[3] = protocolBytes.RadioAddress;
		frameNak[3] = protocolBytes.RadioAddress;

        // The auto-rate flag is read once per pass, so a change made while Read blocks takes
        // effect only after that read returns or throws.
        while (isRunning)
		{
            if (useAutoRate == false)
			{
					try
					{

						int firstRead = serialPort.Read(readBuffer, 0, 1);

                        //Check for CIV0
                        if (readBuffer[0] == 254)
						{
                        //Check for CIV1
                        frameBuffer[0] = readBuffer[0];
                        int secondRead = serialPort.Read(readBuffer, 0, 1);
                        frameBuffer[1] = readBuffer[0];

                        if (readBuffer[0] == 254)
							{
								// Reading starts at index 2 because the two start bytes are
								// already stored in frameBuffer[0] and [1].
								for (int index = 2; index < 1000; index++)
								{
									int bytesRead = serialPort.Read(readBuffer, 0, 1);
									frameBuffer[index] = readBuffer[0];
									
                                    //End of Frame
                                    if (frameBuffer[index] == 253)
									{
										// Counts the end byte, so a 253 found at index 10 gives a
										// length of 11.
										frameLength = index + 1;
										e = true;
										sourceAddress = frameBuffer[2];
										destinationAddress = frameBuffer[3];
										frameBuffer[2] = protocolBytes.RadioAddress;
										break;
									}
								}

								if (e)
								{
									// Command byte 23 (CW text) is sent to the radio and answered
									// here. Only the decoder's success string gets the accept
									// frame, and anything else gets the reject frame.
									if (frameBuffer[4] == 23)
									{
									//Check for Transceive ID
									string response = DecodeResponse(frameBuffer, frameLength);
										if (response == StringTable.Get(5820))
										{
											SendFrame(frameAck, 0, frameAck.Length);
										}
										else
										{
											SendFrame(frameNak, 0, frameNak.Length);
										}
									}
								else if (frameLength < 32)
								
								{
									if (echoEnabled == true)
									{
										if (frameBuffer[4] != 0)
										{			
											// Puts the original sender's byte back in position 2,
											// which was replaced by the radio address when the
											// frame ended.
											frameBuffer[2] = sourceAddress;
											serialPort.Write(frameBuffer, 0, frameLength);

									}
									}
								}

								// Every completed frame but CW text, already answered above,
								// reaches here, whether or not it was echoed.
								if (frameBuffer[4] != 23)
									ProcessCivFrame(frameBuffer, frameLength);
								}
							}
						}
					}
 				    catch (Exception ex)
 				    {
 				        // Any other exception, such as a read timeout while the port is still
 				        // open, is ignored, and the loop reads again.
 				        if (!serialPort.IsOpen || ex is System.IO.IOException)
 				        {
 				            System.Diagnostics.Trace.WriteLine("Receive loop stopped: " + ex.Message);
 				            return;
 				        }
 				    }

            }
			else
			{
				// Ends the receive loop after starting the timer, so incoming frames are no longer
				// read.
				autoRateTimer = new System.Timers.Timer();
				autoRateTimer.AutoReset = true;
				autoRateTimer.Elapsed += new ElapsedEventHandler(OnAutoRateElapsed);
				// The interval comes from the Aux1AutoRate setting and is used in milliseconds.
				autoRateTimer.Interval = Convert.ToDouble(WelveTor.Properties.Settings.Default.Aux1AutoRate);
				autoRateTimer.Enabled = true;
				autoRateTimer.Start();
				return;
			}
		}
	}

	public void OnAutoRateElapsed(object sender, ElapsedEventArgs e)
	{
		try
		{
			if (useAutoRate)
			{
				frequencyFrame[3] = protocolBytes.RadioAddress;

				if (MainForm4.activeVFO == "A")
				{
					// The five returned bytes are written to frame positions 5 to 9 in reverse
					// array order, with byte 4 written first.
					byte[] frequencyBytes = ToBcdBytes(Convert.ToInt32(Convert.ToInt32(MainForm4.vfoAFrequency)));
					frequencyFrame[5] = frequencyBytes[4];
					frequencyFrame[6] = frequencyBytes[3];
					frequencyFrame[7] = frequencyBytes[2];
					frequencyFrame[8] = frequencyBytes[1];
					frequencyFrame[9] = frequencyBytes[0];
				}
				else
				{
					byte[] frequencyBytes = ToBcdBytes(Convert.ToInt32(MainForm4.vfoBFrequency));
					frequencyFrame[5] = frequencyBytes[4];
					frequencyFrame[6] = frequencyBytes[3];
					frequencyFrame[7] = frequencyBytes[2];
					frequencyFrame[8] = frequencyBytes[1];
					frequencyFrame[9] = frequencyBytes[0];
				}

				SendFrame(frequencyFrame, 0, frequencyFrame.Length);

				//MODE AND FILTER
				modeFrame[3] = protocolBytes.RadioAddress;
				// A mode not listed here leaves modeFrame[5] holding the value sent last time, and
				// the filter switch below behaves the same way.
				switch (MainForm4.Mode)
				{
					case "LSB": modeFrame[5] = 0; break;
					case "USB": modeFrame[5] = 1; break;
					case "AM": modeFrame[5] = 2; break;
					case "CW": modeFrame[5] = 3; break;
					case "RTTY": modeFrame[5] = 4; break;
					case "FM": modeFrame[5] = 5; break;
					case "WFM": modeFrame[5] = 6; break;
					case "CW-R": modeFrame[5] = 7; break;
					case "RTTY-R": modeFrame[5] = 8; break;
					case "DV": modeFrame[5] = 17; break;
					case "DD": modeFrame[5] = 18; break;
					case "DSTAR-D": modeFrame[5] = 19; break;
					case "PSK": modeFrame[5] = 23; break;
				}
				switch (MainForm4.filter)
				{
							case "2.4k": modeFrame[6] = 1; break;
							case "500Hz": modeFrame[6] = 2; break;
							case "50Hz": modeFrame[6] = 3; break;
				}

				// The count of 8 is the full length of modeFrame.
				SendFrame(modeFrame, 0, 8);
			}
		}
		catch (Exception) { }
	}

}
}
