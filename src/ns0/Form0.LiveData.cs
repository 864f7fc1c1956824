/*
 * Polls a device for live readings on a background task, fills the form's labels with decoded
 * values, and drives fault-code reading and clearing from buttons. button_1_Click starts
 * PollLiveData through Task.Run, with one reply buffer per request. Each round sends seven fixed
 * requests through ReadLiveFrame, which calls SendFrame, shows the raw reply as hex and picks a
 * decoder by the request's byte at index 3. The decoders scale reply bytes into numbers, write
 * them to labels and set the shared fields speed, double_2, double_3, advance and temperature. The
 * other buttons cancel the CancellationTokenSource in polling before they read or clear fault
 * codes.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ns0
{
	internal sealed partial class Form0 : Form
	{
		/// <summary>
		/// Runs on a pool thread until the token is cancelled. Cancellation is checked only at the
		/// top of each round, so after Cancel the current round of seven requests still completes.
		/// Each request always uses the same buffer (response0 for the first, and so on), so a new
		/// reply lands in the buffer that held that request's reply from the previous round.
		/// </summary>
		private void PollLiveData(byte[] response0, byte[] response1, byte[] response2, byte[] response3, byte[] response4, byte[] response5, byte[] response6, Label targetLabel, CancellationToken cancellationToken)
		{
			while (!cancellationToken.IsCancellationRequested)
			{
				// The seven requests share their first three bytes and differ in the last two.
				// ReadLiveFrame chooses the decoder from index 3, so changing that byte here
				// changes which decoder runs, or whether any does.
				this.ReadLiveFrame(new byte[]
				{
					114,
					5,
					113,
					32,
					248
				}, response0, targetLabel);
				// Index 3 is 23 decimal, which is 0x17. That case has no decoder, so this reply
				// only shows up as hex on targetLabel.
				this.ReadLiveFrame(new byte[]
				{
					114,
					5,
					113,
					23,
					1
				}, response1, targetLabel);
				this.ReadLiveFrame(new byte[]
				{
					114,
					5,
					113,
					16,
					8
				}, response2, targetLabel);
				this.ReadLiveFrame(new byte[]
				{
					114,
					5,
					113,
					17,
					7
				}, response3, targetLabel);
				this.ReadLiveFrame(new byte[]
				{
					114,
					5,
					113,
					19,
					5
				}, response4, targetLabel);
				this.ReadLiveFrame(new byte[]
				{
					114,
					5,
					113,
					22,
					2
				}, response5, targetLabel);
				// 209 is 0xD1, so this reply goes to DecodeD1. It runs last in the round, and it
				// reads the widest layout, up to index 27.
				this.ReadLiveFrame(new byte[]
				{
					114,
					5,
					113,
					209,
					71
				}, response6, targetLabel);
				// A 5 ms pause between rounds. Apart from this, each round takes as long as the
				// seven SendFrame calls, which run one after another on this thread.
				Thread.Sleep(5);
			}
		}

		/// <summary>
		/// Sends one request and, on a valid reply, shows the reply on targetLabel as hex and hands
		/// it to the decoder of the request's parameter byte. The reply to 0x17 has no decoder.
		/// </summary>
		private void ReadLiveFrame(byte[] request, byte[] response, Label targetLabel)
		{
			// SendFrame gets the request and its length and reports the reply length through
			// length. The buffer is also passed by ref, so the hex text and the decoders use
			// whatever array SendFrame leaves in response.
			uint length = 0u;
			if (!this.SendFrame(request, request.Length, ref response, ref length, 0))
			{
				// On a failed exchange nothing is shown or decoded, so every label fed by this
				// request keeps the value from its last good reply.
				return;
			}
			// Only the first length bytes are formatted, as dash-separated hex pairs from
			// BitConverter.ToString, before the Replace runs. All seven requests write to the same
			// targetLabel, so it shows the most recent successful reply of the round.
			this.SetControlText(targetLabel, BitConverter.ToString(response, 0, (int)length).Replace(this.getString_0(107397030), this.getString_0(107397031)));
			// Each decoder gets the whole buffer, not just length bytes, and its bounds checks
			// test the array's length. In a 256-byte buffer, a short reply therefore leaves the
			// higher bytes as the buffer already held them.
			switch (request[3])
			{
			case 0x20:
				this.Decode20(response);
				break;
			case 0x10:
				this.Decode10(response);
				break;
			case 0x11:
				this.Decode11(response);
				break;
			case 0x13:
				this.Decode13(response);
				break;
			case 0x16:
				this.Decode16(response);
				break;
			case 0xD1:
				this.DecodeD1(response);
				break;
			}
		}

		/// <summary>
		/// Maps single reply bytes to one of a few fixed texts on groups of labels. Each byte is
		/// compared with exact values. An index past the end of the array reads as 0 and takes the
		/// 0 branch or the else branch.
		/// </summary>
		private void Decode20(byte[] data)
		{
			// Byte 4 drives two checks. The value 2 selects the first text on label_248, and 1
			// selects it on the four labels below. Any other value, 0 included, gives the second
			// text on all of them. For example, 1 shows the first text on the four labels and the
			// second on label_248.
			byte mode = (data.Length > 4) ? data[4] : (byte)0;
			if (mode == 2)
			{
				this.SetControlText(this.label_248, this.getString_0(107388776));
			}
			else
			{
				this.SetControlText(this.label_248, this.getString_0(107388803));
			}
			if (mode == 1)
			{
				this.SetControlText(this.label_181, this.getString_0(107388776));
				this.SetControlText(this.label_132, this.getString_0(107388776));
				this.SetControlText(this.label_92, this.getString_0(107388776));
				this.SetControlText(this.label_52, this.getString_0(107388776));
			}
			else
			{
				this.SetControlText(this.label_181, this.getString_0(107388803));
				this.SetControlText(this.label_132, this.getString_0(107388803));
				this.SetControlText(this.label_92, this.getString_0(107388803));
				this.SetControlText(this.label_52, this.getString_0(107388803));
			}
			// Byte 5 has three outcomes. The values 1 and 0 give two different texts, and any
			// other value shows the same string that ReadLiveFrame uses as its replacement in the
			// hex text.
			byte state = (data.Length > 5) ? data[5] : (byte)0;
			if (state == 1)
			{
				this.SetControlText(this.label_138, this.getString_0(107388798));
				this.SetControlText(this.label_95, this.getString_0(107388798));
				this.SetControlText(this.label_58, this.getString_0(107388798));
			}
			else if (state == 0)
			{
				this.SetControlText(this.label_138, this.getString_0(107388757));
				this.SetControlText(this.label_95, this.getString_0(107388757));
				this.SetControlText(this.label_58, this.getString_0(107388757));
			}
			else
			{
				this.SetControlText(this.label_138, this.getString_0(107397031));
				this.SetControlText(this.label_95, this.getString_0(107397031));
				this.SetControlText(this.label_58, this.getString_0(107397031));
			}
			// Byte 15 is read as a single flag: exactly 1 gives the first text, and any other
			// value gives the second.
			byte switchState = (data.Length > 15) ? data[15] : (byte)0;
			if (switchState == 1)
			{
				this.SetControlText(this.label_184, this.getString_0(107388776));
				this.SetControlText(this.label_135, this.getString_0(107388776));
				this.SetControlText(this.label_55, this.getString_0(107388776));
			}
			else
			{
				this.SetControlText(this.label_184, this.getString_0(107388803));
				this.SetControlText(this.label_135, this.getString_0(107388803));
				this.SetControlText(this.label_55, this.getString_0(107388803));
			}
			// Byte 4 is read again here with the same test as for label_248, so label_254 always
			// shows the same text as label_248.
			byte secondMode = (data.Length > 4) ? data[4] : (byte)0;
			if (secondMode == 2)
			{
				this.SetControlText(this.label_254, this.getString_0(107388776));
			}
			else
			{
				this.SetControlText(this.label_254, this.getString_0(107388803));
			}
			// Byte 13 is matched against 0, 1, 4 and 5. The values 1 and 5 give the first text,
			// and 0 and 4 give the second, which matches testing bit 0 for these four. Any other
			// value, such as 2 or 3, gives the third text even when bit 0 is set.
			byte flags = (data.Length > 13) ? data[13] : (byte)0;
			if (flags == 1)
			{
				this.SetControlText(this.label_236, this.getString_0(107388776));
				this.SetControlText(this.label_187, this.getString_0(107388776));
				this.SetControlText(this.label_126, this.getString_0(107388776));
				this.SetControlText(this.label_89, this.getString_0(107388776));
				this.SetControlText(this.label_86, this.getString_0(107388776));
			}
			else if (flags == 0)
			{
				this.SetControlText(this.label_236, this.getString_0(107388803));
				this.SetControlText(this.label_187, this.getString_0(107388803));
				this.SetControlText(this.label_126, this.getString_0(107388803));
				this.SetControlText(this.label_89, this.getString_0(107388803));
				this.SetControlText(this.label_86, this.getString_0(107388803));
			}
			else if (flags == 4)
			{
				this.SetControlText(this.label_236, this.getString_0(107388803));
				this.SetControlText(this.label_187, this.getString_0(107388803));
				this.SetControlText(this.label_126, this.getString_0(107388803));
				this.SetControlText(this.label_89, this.getString_0(107388803));
				this.SetControlText(this.label_86, this.getString_0(107388803));
			}
			else if (flags == 5)
			{
				this.SetControlText(this.label_236, this.getString_0(107388776));
				this.SetControlText(this.label_187, this.getString_0(107388776));
				this.SetControlText(this.label_126, this.getString_0(107388776));
				this.SetControlText(this.label_89, this.getString_0(107388776));
				this.SetControlText(this.label_86, this.getString_0(107388776));
			}
			else
			{
				this.SetControlText(this.label_236, this.getString_0(107397031));
				this.SetControlText(this.label_187, this.getString_0(107397031));
				this.SetControlText(this.label_126, this.getString_0(107397031));
				this.SetControlText(this.label_89, this.getString_0(107397031));
				this.SetControlText(this.label_86, this.getString_0(107397031));
			}
		}

		/// <summary>
		/// Every value comes from a fixed byte offset in the reply, and a byte past the end reads
		/// as 0. The labels numbered 275 to 284 are also written by Decode11, Decode16 and
		/// DecodeD1, so whichever decoder runs last sets what they show. The same holds for
		/// speed, double_2, double_3, advance and temperature.
		/// </summary>
		private void Decode10(byte[] data)
		{
			// Speed is big-endian across bytes 4 and 5. For example, 0x0C and 0x80 give 12 * 256 +
			// 128 = 3200, and the range is 0 to 65535.
			int highByte = (data.Length > 4) ? data[4] : 0;
			int lowByte = (data.Length > 5) ? data[5] : 0;
			this.speed = highByte * 256 + lowByte;
			this.SetControlText(this.label_271, string.Format(this.getString_0(107388722), this.speed));
			this.SetControlText(this.label_278, string.Format(this.getString_0(107388722), this.speed));
			// Byte 7 in half steps: raw 200 gives 100.0, and 255 gives 127.5. The two labels use
			// different format strings, so the same value can look different on each.
			byte halfRaw = (data.Length > 7) ? data[7] : (byte)0;
			this.double_2 = halfRaw / 2.0;
			this.SetControlText(this.label_269, string.Format(this.getString_0(107388741), this.double_2));
			this.SetControlText(this.label_276, string.Format(this.getString_0(107388688), this.double_2));
			int voltageRaw = (data.Length > 6) ? data[6] : 0;
			// Scales a byte onto 0 to just under 5. Raw 128 gives 128 * 5 / 256 = 2.5, and 255
			// gives about 4.98.
			double voltage = voltageRaw * 5.0 / 256.0;
			this.SetControlText(this.label_268, string.Format(this.getString_0(107388707), voltage));
			this.SetControlText(this.label_275, string.Format(this.getString_0(107388748), voltage));
			// When byte 13 is 255, byte 9 is used instead. Either way 40 is subtracted, so raw 0
			// gives -40 and raw 130 gives 90.
			byte temperatureRaw = (data.Length > 13) ? data[13] : (byte)0;
			if (temperatureRaw == byte.MaxValue)
			{
				byte fallbackTemperature = (data.Length > 9) ? data[9] : (byte)0;
				this.temperature = fallbackTemperature - 40;
				this.SetControlText(this.label_266, string.Format(this.getString_0(107388658), this.temperature));
				this.SetControlText(this.label_284, string.Format(this.getString_0(107388688), this.temperature));
			}
			else
			{
				this.temperature = temperatureRaw - 40;
				this.SetControlText(this.label_266, string.Format(this.getString_0(107388658), this.temperature));
				this.SetControlText(this.label_284, string.Format(this.getString_0(107388688), this.temperature));
			}
			// The same fallback applies here: 255 in byte 12 switches to byte 8, and the chosen
			// byte is scaled like byte 6.
			byte sensorRaw = (data.Length > 12) ? data[12] : (byte)0;
			if (sensorRaw == byte.MaxValue)
			{
				int fallbackRaw = (data.Length > 8) ? data[8] : 0;
				double fallbackVoltage = fallbackRaw * 5.0 / 256.0;
				this.SetControlText(this.label_265, string.Format(this.getString_0(107388673), fallbackVoltage));
				this.SetControlText(this.label_281, string.Format(this.getString_0(107388624), fallbackVoltage));
			}
			else
			{
				double sensorVoltage = sensorRaw * 5.0 / 256.0;
				this.SetControlText(this.label_265, string.Format(this.getString_0(107388673), sensorVoltage));
				this.SetControlText(this.label_281, string.Format(this.getString_0(107388624), sensorVoltage));
			}
			// Byte 14 in tenths: raw 145 gives 14.5, and 255 gives 25.5.
			byte tenthRaw = (data.Length > 14) ? data[14] : (byte)0;
			this.double_3 = tenthRaw / 10.0;
			this.SetControlText(this.label_262, string.Format(this.getString_0(107388673), this.double_3));
			this.SetControlText(this.label_283, string.Format(this.getString_0(107388688), this.double_3));
			// Bytes 15 and 16 form a big-endian 16-bit value that is divided by 200. For example,
			// 0x01 and 0x2C give 300, shown as 1.5, and the largest input, 65535, gives 327.675.
			uint combined = (((data.Length > 15) ? data[15] : 0U) << 8) | ((data.Length > 16) ? data[16] : 0U);
			double scaled = combined / 200.0;
			this.SetControlText(this.label_257, string.Format(this.getString_0(107388748), scaled));
			this.SetControlText(this.label_280, string.Format(this.getString_0(107388748), scaled));
			// Byte 17 is halved and then 64 is subtracted, so the range is -64.0 to 63.5. For
			// example, raw 140 gives 70 - 64 = 6.0.
			byte advanceRaw = (data.Length > 17) ? data[17] : (byte)0;
			this.advance = advanceRaw / 2.0 - 64.0;
			this.SetControlText(this.label_260, string.Format(this.getString_0(107388688), this.advance));
			this.SetControlText(this.label_277, string.Format(this.getString_0(107388688), this.advance));
			// Byte 18 picks a text for label_230. The values 128 and 103 share one text, and 102,
			// 60 and 89 each have their own. The value 121 shares a text with every other value up
			// to 128. Above 128 no branch runs, so label_230 keeps its previous text.
			double code = (data.Length > 18) ? data[18] : 0;
			if (code == 128.0 || code == 103.0)
			{
				this.SetControlText(this.label_230, this.getString_0(107388615));
			}
			else if (code == 102.0)
			{
				this.SetControlText(this.label_230, this.getString_0(107388642));
			}
			else if (code == 60.0)
			{
				this.SetControlText(this.label_230, this.getString_0(107388637));
			}
			else if (code == 89.0)
			{
				this.SetControlText(this.label_230, this.getString_0(107388632));
			}
			else if (code == 121.0)
			{
				this.SetControlText(this.label_230, this.getString_0(107388595));
			}
			else if (code <= 128.0)
			{
				this.SetControlText(this.label_230, this.getString_0(107388595));
			}
			// The number written here is replaced at once by one of two texts, chosen by whether
			// byte 18 is above 128, so label_233 ends up showing that text.
			this.SetControlText(this.label_233, string.Format(this.getString_0(107388590), code));
			if (code > 128.0)
			{
				this.SetControlText(this.label_233, this.getString_0(107388776));
			}
			else
			{
				this.SetControlText(this.label_233, this.getString_0(107388803));
			}
			// Byte 19 is shown as a whole number, with the same format string as speed.
			double counter = (data.Length > 19) ? data[19] : 0;
			this.SetControlText(this.label_251, string.Format(this.getString_0(107388722), counter));
		}

		/// <summary>
		/// This has the same conversions as Decode10 but a different byte layout. Byte 9 gives the
		/// temperature with no 255 fallback, byte 8 gives the sensor voltage, and bytes 10 to 13
		/// add more readings. The tenth-scale value is at 16, the big-endian pair at 18 and 19, the
		/// advance at 20 and the counter at 17.
		/// </summary>
		private void Decode11(byte[] data)
		{
			int highByte = (data.Length > 4) ? data[4] : 0;
			int lowByte = (data.Length > 5) ? data[5] : 0;
			this.speed = highByte * 256 + lowByte;
			this.SetControlText(this.label_170, string.Format(this.getString_0(107388722), this.speed));
			this.SetControlText(this.label_278, string.Format(this.getString_0(107388722), this.speed));
			byte halfRaw = (data.Length > 7) ? data[7] : (byte)0;
			this.double_2 = halfRaw / 2.0;
			this.SetControlText(this.label_168, string.Format(this.getString_0(107388741), this.double_2));
			this.SetControlText(this.label_276, string.Format(this.getString_0(107388688), this.double_2));
			int voltageRaw = (data.Length > 6) ? data[6] : 0;
			double voltage = voltageRaw * 5.0 / 256.0;
			this.SetControlText(this.label_167, string.Format(this.getString_0(107388707), voltage));
			this.SetControlText(this.label_275, string.Format(this.getString_0(107388748), voltage));
			// There is no 255 fallback here, so raw 255 shows 215.
			byte temperatureRaw = (data.Length > 9) ? data[9] : (byte)0;
			this.temperature = temperatureRaw - 40;
			this.SetControlText(this.label_165, string.Format(this.getString_0(107388658), this.temperature));
			// label_284 gets the same format as label_165 here, while Decode10, Decode16 and
			// DecodeD1 use other format strings for it. Its look therefore depends on which
			// decoder ran last.
			this.SetControlText(this.label_284, string.Format(this.getString_0(107388658), this.temperature));
			int sensorRaw = (data.Length > 8) ? data[8] : 0;
			double sensorVoltage = sensorRaw * 5.0 / 256.0;
			this.SetControlText(this.label_164, string.Format(this.getString_0(107388673), sensorVoltage));
			this.SetControlText(this.label_281, string.Format(this.getString_0(107388688), sensorVoltage));
			int secondSensorRaw = (data.Length > 10) ? data[10] : 0;
			double secondSensorVoltage = secondSensorRaw * 5.0 / 256.0;
			this.SetControlText(this.label_149, string.Format(this.getString_0(107388673), secondSensorVoltage));
			int secondTemperatureRaw = (data.Length > 11) ? data[11] : 0;
			// Byte 11 uses the same minus-40 offset as the main temperature but goes only to
			// label_150, not to the temperature field.
			double secondTemperature = secondTemperatureRaw - 40;
			this.SetControlText(this.label_150, string.Format(this.getString_0(107388658), secondTemperature));
			int thirdSensorRaw = (data.Length > 12) ? data[12] : 0;
			double thirdSensorVoltage = thirdSensorRaw * 5.0 / 256.0;
			this.SetControlText(this.label_152, string.Format(this.getString_0(107388688), thirdSensorVoltage));
			int plainRaw = (data.Length > 13) ? data[13] : 0;
			// Byte 13 is shown unscaled. Bytes 14 and 15 are not read in this layout.
			double plainValue = plainRaw;
			this.SetControlText(this.label_153, string.Format(this.getString_0(107388748), plainValue));
			byte tenthRaw = (data.Length > 16) ? data[16] : (byte)0;
			this.double_3 = tenthRaw / 10.0;
			this.SetControlText(this.label_161, string.Format(this.getString_0(107388673), this.double_3));
			this.SetControlText(this.label_283, string.Format(this.getString_0(107388624), this.double_3));
			uint combined = (((data.Length > 18) ? data[18] : 0U) << 8) | ((data.Length > 19) ? data[19] : 0U);
			double scaled = combined / 200.0;
			this.SetControlText(this.label_156, string.Format(this.getString_0(107388748), scaled));
			this.SetControlText(this.label_280, string.Format(this.getString_0(107388748), scaled));
			byte advanceRaw = (data.Length > 20) ? data[20] : (byte)0;
			this.advance = advanceRaw / 2.0 - 64.0;
			this.SetControlText(this.label_159, string.Format(this.getString_0(107388688), this.advance));
			this.SetControlText(this.label_277, string.Format(this.getString_0(107388688), this.advance));
			double counter = (data.Length > 17) ? data[17] : 0;
			this.SetControlText(this.label_129, string.Format(this.getString_0(107388722), counter));
		}

		/// <summary>
		/// This uses the same byte layout as Decode11 but writes only its own labels. It leaves
		/// the shared labels 275 to 284 untouched, though it still overwrites the value fields.
		/// </summary>
		private void Decode13(byte[] data)
		{
			int highByte = (data.Length > 4) ? data[4] : 0;
			int lowByte = (data.Length > 5) ? data[5] : 0;
			// In the poll order, Decode10, Decode11, Decode13, Decode16 and DecodeD1 run in that
			// sequence. When every exchange succeeds, the value fields end each round holding
			// DecodeD1's results.
			this.speed = highByte * 256 + lowByte;
			this.SetControlText(this.label_81, string.Format(this.getString_0(107388722), this.speed));
			byte halfRaw = (data.Length > 7) ? data[7] : (byte)0;
			this.double_2 = halfRaw / 2.0;
			this.SetControlText(this.label_79, string.Format(this.getString_0(107388741), this.double_2));
			int voltageRaw = (data.Length > 6) ? data[6] : 0;
			double voltage = voltageRaw * 5.0 / 256.0;
			this.SetControlText(this.label_78, string.Format(this.getString_0(107388707), voltage));
			byte temperatureRaw = (data.Length > 9) ? data[9] : (byte)0;
			this.temperature = temperatureRaw - 40;
			this.SetControlText(this.label_76, string.Format(this.getString_0(107388658), this.temperature));
			int sensorRaw = (data.Length > 8) ? data[8] : 0;
			double sensorVoltage = sensorRaw * 5.0 / 256.0;
			this.SetControlText(this.label_75, string.Format(this.getString_0(107388673), sensorVoltage));
			int secondSensorRaw = (data.Length > 10) ? data[10] : 0;
			double secondSensorVoltage = secondSensorRaw * 5.0 / 256.0;
			this.SetControlText(this.label_60, string.Format(this.getString_0(107388673), secondSensorVoltage));
			int secondTemperatureRaw = (data.Length > 11) ? data[11] : 0;
			double secondTemperature = secondTemperatureRaw - 40;
			this.SetControlText(this.label_61, string.Format(this.getString_0(107388658), secondTemperature));
			int thirdSensorRaw = (data.Length > 12) ? data[12] : 0;
			double thirdSensorVoltage = thirdSensorRaw * 5.0 / 256.0;
			this.SetControlText(this.label_63, string.Format(this.getString_0(107388688), thirdSensorVoltage));
			int plainRaw = (data.Length > 13) ? data[13] : 0;
			double plainValue = plainRaw;
			this.SetControlText(this.label_64, string.Format(this.getString_0(107388748), plainValue));
			byte tenthRaw = (data.Length > 16) ? data[16] : (byte)0;
			this.double_3 = tenthRaw / 10.0;
			this.SetControlText(this.label_72, string.Format(this.getString_0(107388673), this.double_3));
			uint combined = (((data.Length > 18) ? data[18] : 0U) << 8) | ((data.Length > 19) ? data[19] : 0U);
			double scaled = combined / 200.0;
			this.SetControlText(this.label_67, string.Format(this.getString_0(107388748), scaled));
			byte advanceRaw = (data.Length > 20) ? data[20] : (byte)0;
			this.advance = advanceRaw / 2.0 - 64.0;
			this.SetControlText(this.label_70, string.Format(this.getString_0(107388688), this.advance));
		}

		/// <summary>
		/// This matches Decode11 for bytes 4 to 13. The tenth-scale value, the big-endian pair and
		/// the advance sit at 14, 15 to 16 and 17, the same as in Decode10, and this method shows
		/// no counter.
		/// </summary>
		private void Decode16(byte[] data)
		{
			int highByte = (data.Length > 4) ? data[4] : 0;
			int lowByte = (data.Length > 5) ? data[5] : 0;
			this.speed = highByte * 256 + lowByte;
			this.SetControlText(this.label_121, string.Format(this.getString_0(107388722), this.speed));
			this.SetControlText(this.label_278, string.Format(this.getString_0(107388722), this.speed));
			byte halfRaw = (data.Length > 7) ? data[7] : (byte)0;
			this.double_2 = halfRaw / 2.0;
			this.SetControlText(this.label_119, string.Format(this.getString_0(107388741), this.double_2));
			this.SetControlText(this.label_276, string.Format(this.getString_0(107388688), this.double_2));
			int voltageRaw = (data.Length > 6) ? data[6] : 0;
			double voltage = voltageRaw * 5.0 / 256.0;
			this.SetControlText(this.label_118, string.Format(this.getString_0(107388707), voltage));
			this.SetControlText(this.label_275, string.Format(this.getString_0(107388748), voltage));
			byte temperatureRaw = (data.Length > 9) ? data[9] : (byte)0;
			// Byte 9 has no 255 fallback, so every raw value maps straight to raw minus 40.
			this.temperature = temperatureRaw - 40;
			this.SetControlText(this.label_116, string.Format(this.getString_0(107388658), this.temperature));
			this.SetControlText(this.label_284, string.Format(this.getString_0(107388624), this.temperature));
			int sensorRaw = (data.Length > 8) ? data[8] : 0;
			double sensorVoltage = sensorRaw * 5.0 / 256.0;
			this.SetControlText(this.label_115, string.Format(this.getString_0(107388673), sensorVoltage));
			this.SetControlText(this.label_281, string.Format(this.getString_0(107388624), sensorVoltage));
			int secondSensorRaw = (data.Length > 10) ? data[10] : 0;
			double secondSensorVoltage = secondSensorRaw * 5.0 / 256.0;
			this.SetControlText(this.label_97, string.Format(this.getString_0(107388673), secondSensorVoltage));
			int secondTemperatureRaw = (data.Length > 11) ? data[11] : 0;
			double secondTemperature = secondTemperatureRaw - 40;
			this.SetControlText(this.label_98, string.Format(this.getString_0(107388658), secondTemperature));
			int thirdSensorRaw = (data.Length > 12) ? data[12] : 0;
			double thirdSensorVoltage = thirdSensorRaw * 5.0 / 256.0;
			this.SetControlText(this.label_100, string.Format(this.getString_0(107388688), thirdSensorVoltage));
			int plainRaw = (data.Length > 13) ? data[13] : 0;
			double plainValue = plainRaw;
			this.SetControlText(this.label_101, string.Format(this.getString_0(107388748), plainValue));
			byte tenthRaw = (data.Length > 14) ? data[14] : (byte)0;
			this.double_3 = tenthRaw / 10.0;
			this.SetControlText(this.label_109, string.Format(this.getString_0(107388673), this.double_3));
			this.SetControlText(this.label_283, string.Format(this.getString_0(107388688), this.double_3));
			uint combined = (((data.Length > 15) ? data[15] : 0U) << 8) | ((data.Length > 16) ? data[16] : 0U);
			double scaled = combined / 200.0;
			this.SetControlText(this.label_104, string.Format(this.getString_0(107388748), scaled));
			this.SetControlText(this.label_280, string.Format(this.getString_0(107388748), scaled));
			byte advanceRaw = (data.Length > 17) ? data[17] : (byte)0;
			this.advance = advanceRaw / 2.0 - 64.0;
			this.SetControlText(this.label_107, string.Format(this.getString_0(107388688), this.advance));
			this.SetControlText(this.label_277, string.Format(this.getString_0(107388688), this.advance));
		}

		/// <summary>
		/// Decodes the widest reply with its own offsets: speed at 4 and 5, temperature at 16,
		/// sensor voltage at 15, the tenth-scale value at 23, the counter at 24, and the advance
		/// pair at 26 and 27. Bytes 14, 21 and 22 are not read. An index past the end of the array
		/// reads as 0, as in the other decoders.
		/// </summary>
		private void DecodeD1(byte[] data)
		{
			int highByte = (data.Length > 4) ? data[4] : 0;
			int lowByte = (data.Length > 5) ? data[5] : 0;
			this.speed = highByte * 256 + lowByte;
			this.SetControlText(this.label_225, string.Format(this.getString_0(107388722), this.speed));
			this.SetControlText(this.label_278, string.Format(this.getString_0(107388722), this.speed));
			byte firstVoltageRaw = (data.Length > 6) ? data[6] : (byte)0;
			// Here double_2 holds a byte scaled to 0 to 5 (raw 128 gives 2.5), not a half-step
			// value as in the other decoders. The half-step reading at byte 8 goes to label_276
			// instead.
			this.double_2 = firstVoltageRaw * 5.0 / 256.0;
			this.SetControlText(this.label_177, string.Format(this.getString_0(107388673), this.double_2));
			int voltageRaw = (data.Length > 7) ? data[7] : 0;
			double voltage = voltageRaw * 5.0 / 256.0;
			this.SetControlText(this.label_216, string.Format(this.getString_0(107388707), voltage));
			this.SetControlText(this.label_275, string.Format(this.getString_0(107388613), voltage));
			int firstHalfRaw = (data.Length > 8) ? data[8] : 0;
			double firstHalf = firstHalfRaw / 2.0;
			this.SetControlText(this.label_178, string.Format(this.getString_0(107388741), firstHalf));
			this.SetControlText(this.label_276, string.Format(this.getString_0(107388688), firstHalf));
			int secondHalfRaw = (data.Length > 9) ? data[9] : 0;
			double secondHalf = secondHalfRaw / 2.0;
			this.SetControlText(this.label_217, string.Format(this.getString_0(107388741), secondHalf));
			int secondVoltageRaw = (data.Length > 10) ? data[10] : 0;
			double secondVoltage = secondVoltageRaw * 5.0 / 256.0;
			this.SetControlText(this.label_222, string.Format(this.getString_0(107388673), secondVoltage));
			int thirdVoltageRaw = (data.Length > 11) ? data[11] : 0;
			double thirdVoltage = thirdVoltageRaw * 5.0 / 256.0;
			this.SetControlText(this.label_174, string.Format(this.getString_0(107388673), thirdVoltage));
			int thirdHalfRaw = (data.Length > 12) ? data[12] : 0;
			double thirdHalf = thirdHalfRaw / 2.0;
			this.SetControlText(this.label_223, string.Format(this.getString_0(107388741), thirdHalf));
			int fourthHalfRaw = (data.Length > 13) ? data[13] : 0;
			double fourthHalf = fourthHalfRaw / 2.0;
			this.SetControlText(this.label_175, string.Format(this.getString_0(107388741), fourthHalf));
			byte temperatureRaw = (data.Length > 16) ? data[16] : (byte)0;
			this.temperature = temperatureRaw - 40;
			this.SetControlText(this.label_220, string.Format(this.getString_0(107388658), this.temperature));
			this.SetControlText(this.label_284, string.Format(this.getString_0(107388688), this.temperature));
			int sensorRaw = (data.Length > 15) ? data[15] : 0;
			double sensorVoltage = sensorRaw * 5.0 / 256.0;
			this.SetControlText(this.label_219, string.Format(this.getString_0(107388673), sensorVoltage));
			this.SetControlText(this.label_281, string.Format(this.getString_0(107388624), sensorVoltage));
			int secondSensorRaw = (data.Length > 17) ? data[17] : 0;
			double secondSensorVoltage = secondSensorRaw * 5.0 / 256.0;
			this.SetControlText(this.label_198, string.Format(this.getString_0(107388673), secondSensorVoltage));
			int secondTemperatureRaw = (data.Length > 18) ? data[18] : 0;
			double secondTemperature = secondTemperatureRaw - 40;
			this.SetControlText(this.label_199, string.Format(this.getString_0(107388658), secondTemperature));
			int thirdSensorRaw = (data.Length > 19) ? data[19] : 0;
			double thirdSensorVoltage = thirdSensorRaw * 5.0 / 256.0;
			this.SetControlText(this.label_204, string.Format(this.getString_0(107388688), thirdSensorVoltage));
			int plainRaw = (data.Length > 20) ? data[20] : 0;
			double plainValue = plainRaw;
			this.SetControlText(this.label_205, string.Format(this.getString_0(107388748), plainValue));
			byte tenthRaw = (data.Length > 23) ? data[23] : (byte)0;
			this.double_3 = tenthRaw / 10.0;
			this.SetControlText(this.label_213, string.Format(this.getString_0(107388673), this.double_3));
			this.SetControlText(this.label_283, string.Format(this.getString_0(107388624), this.double_3));
			// Only byte 25 is divided by 200 here, not a 16-bit pair, so the range is 0 to 1.275.
			// For example, raw 100 gives 0.5.
			int scaledRaw = (data.Length > 25) ? data[25] : 0;
			double scaled = scaledRaw / 200.0;
			this.SetControlText(this.label_208, string.Format(this.getString_0(107388748), scaled));
			this.SetControlText(this.label_280, string.Format(this.getString_0(107388748), scaled));
			// Advance is a big-endian 16-bit value with 64 subtracted and no halving. For example,
			// 0x00 and 0x80 give 128 - 64 = 64.0, and the range is -64 to 65471.
			int advanceHigh = (data.Length > 26) ? data[26] : 0;
			int advanceLow = (data.Length > 27) ? data[27] : 0;
			this.advance = advanceHigh * 256 + advanceLow - 64.0;
			this.SetControlText(this.label_211, string.Format(this.getString_0(107388688), this.advance));
			this.SetControlText(this.label_277, string.Format(this.getString_0(107388688), this.advance));
			// The counter sits at byte 24, between the tenth-scale byte and the byte that is
			// divided by 200.
			double counter = (data.Length > 24) ? data[24] : 0;
			this.SetControlText(this.label_202, string.Format(this.getString_0(107388722), counter));
		}

		private void label_135_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Hides the fault list, shows panel_97 and starts a new polling loop. Cancelling the
		/// previous source first stops an earlier loop, but only at that loop's next round
		/// boundary, so for a short time two loops can be sending.
		/// </summary>
		private void button_1_Click(object sender, EventArgs e)
		{
			this.listBox_0.Visible = false;
			this.panel_97.Visible = true;
			if (this.polling != null)
			{
				this.polling.Cancel();
			}
			// The new source replaces the field, so later Cancel calls from the other buttons
			// reach only this loop's token.
			this.polling = new CancellationTokenSource();
			// The token is copied into a local, so the lambda keeps this loop's token even after a
			// later click replaces polling.
			CancellationToken token = this.polling.Token;
			// The device stays open from button_0, so polling starts on it straight away.
			Task.Run(() => this.PollLiveData(new byte[256], new byte[256], new byte[256], new byte[256], new byte[256], new byte[256], new byte[256], this.label_279, token));
		}

		/// <summary>
		/// Stops polling without waiting for it. The loop finishes its current round, and the
		/// labels keep the last decoded values. A second Cancel on the same source, as the next
		/// button_1 click makes, has no further effect.
		/// </summary>
		private void button_2_Click(object sender, EventArgs e)
		{
			if (this.polling != null)
			{
				this.polling.Cancel();
			}
		}

		/// <summary>
		/// Switches from the live panel to the fault list and reads the fault codes. All of this
		/// runs inside the click handler on the UI thread, so the form does not respond until the
		/// reads finish.
		/// </summary>
		private void button_4_Click(object sender, EventArgs e)
		{
			this.panel_97.Visible = false;
			if (this.polling != null)
			{
				this.polling.Cancel();
			}
			// Cancel does not wait for the loop, which stops only at the top of its next round.
			// Without this pause, a polling round could still be sending when the fault reads
			// start on the same device.
			Thread.Sleep(350);
			this.listBox_0.Visible = true;
			this.ClearList();
			this.ReadFaultPart1();
			this.ReadFaultPart2();
			this.ReadFaultPart3();
			this.ReadFaultPart4();
			this.ListFaultCodes();
		}

		/// <summary>
		/// Clears the fault codes and reads them back. The steps are: cancel polling, pause, run
		/// the clear steps, empty the list, pause, read and list the faults, then wait one second
		/// before showing the message box. The form does not respond during any of this.
		/// </summary>
		private void button_3_Click(object sender, EventArgs e)
		{
			if (this.polling != null)
			{
				this.polling.Cancel();
			}
			// This pause serves the same purpose as in button_4_Click. It is shorter here, and the
			// cancelled loop may still be finishing a round.
			Thread.Sleep(150);
			// The SendClearStep1, SendClearStep2, SendClearStep3 sequence runs twice in a row before
			// ClearList. Keep this order and count when changing it.
			this.SendClearStep1();
			this.SendClearStep2();
			this.SendClearStep3();
			this.SendClearStep1();
			this.SendClearStep2();
			this.SendClearStep3();
			this.ClearList();
			// A second 150 ms pause separates the clear steps and the list reset from the
			// read-back, so the fault reads start after that gap.
			Thread.Sleep(150);
			this.ReadFaultPart1();
			this.ReadFaultPart2();
			this.ReadFaultPart3();
			this.ReadFaultPart4();
			this.ListFaultCodes();
			// The message box appears only after a further one-second wait that follows
			// ListFaultCodes.
			Thread.Sleep(1000);
			MessageBox.Show(this.getString_0(107388604), this.getString_0(107388043), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, (MessageBoxOptions)262144);
		}

		/// <summary>
		/// When disposing is true, releases the component container, then lets the base Form
		/// dispose its window and controls. When disposing is false, only the base call runs.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
