/*
 * Reads stored codes from a device over an FTDI adapter through the Ftd2xx wrapper and lists the
 * codes it knows in an owner-drawn list. OpenDevice opens the first device at 10400 baud and pulls
 * the line low for 70 ms, then high. SendFrame then writes a request, drops the echoed bytes and
 * checks the reply's length byte and checksum. ReadFaultPart1 to ReadFaultPart4 keep each reply's
 * data bytes as text, and ListFaultCodes joins them and lets ListKnownCodes turn matching pieces
 * into numbered entries. deviceHandle is static and shared, so OpenDevice must return true before
 * any request is sent. On load, the text of a file is compared with a hash of a value read by a
 * WMI query, and on a mismatch the form either stores a new value or exits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ns2;
using System.IO;
using System.Threading;
using System.Management;



namespace ns0
{
    internal sealed partial class Form0 : Form
    {
        /// <summary>
        /// Every text the form uses comes from this delegate by integer id. The code relies on one
        /// id giving the same text wherever it appears, such as 107397483 in both JoinParts and
        /// ListKnownCodes.
        /// </summary>
        [NonSerialized]
        internal SmartAssembly.Delegates.GetString getString_0 = SmartAssembly.Delegates.Ids.Number;

        /// <summary>
        /// Device handle opened by OpenDevice. It is static, so every Form0 instance shares one
        /// open device. On success it stays open after OpenDevice returns.
        /// </summary>
        private static IntPtr deviceHandle;

        /// <summary>
        /// Set in the constructor from id 107397031. method_17 and method_18 use the same id as
        /// their start or fallback value.
        /// </summary>
        private string string_0;


        /// <summary>
        /// Empty here. ListKnownCodes builds its own lookup table on every call instead of using
        /// this one.
        /// </summary>
        private Dictionary<string, string> dictionary_0 = new Dictionary<string, string>();

        /// <summary>
        /// faultPart1 to faultPart4 are the four parts that ListFaultCodes joins into faultCodes
        /// before decoding.
        /// </summary>
        private string faultPart1;

        private string faultPart2;

        private string faultPart3;

        private string faultPart4;

        /// <summary>
        /// Overwritten by each ListFaultCodes call. With four parts it always holds three
        /// separators, even when some parts are empty.
        /// </summary>
        private string faultCodes;

        /// <summary>
        /// Number for the next list entry. It starts at 1 and AddEntry increments it after each
        /// use.
        /// </summary>
        private int entryNumber = 1;

        /// <summary>
        /// ListFaultCodes and ClearList both set it to false.
        /// </summary>
        private bool bool_0 = false;

        /// <summary>
        /// Filled by method_17 during Form0_Load. method_20 hashes it, and method_16 copies it to
        /// the clipboard and passes it on with a leading newline.
        /// </summary>
        private string string_6;

        /// <summary>
        /// Path of the file that method_18 reads and method_19 writes. It is set in the constructor
        /// before the form loads.
        /// </summary>
        private string string_7;

        private CancellationTokenSource polling;

        private double speed;

        private double double_1;

        private double double_2;

        private double double_3;

        private double advance;

        private double temperature;

        private IContainer components;
        /// <summary>
        /// Its Click handler calls IdentifyEcu.
        /// </summary>
        private Button button_0;
        private Panel panel_0;
        private Panel panel_1;
        private Panel panel_2;
        private ImageList imageList_0;
        private Panel panel_3;
        private Panel panel_4;
        private Label label_0;
        private Label label_1;
        private Label label_2;
        private Label label_3;
        private Label label_4;
        private Label label_5;
        private Label label_6;
        private Label label_7;
        private PictureBox pictureBox_0;
        private Label label_8;
        private Label label_9;
        private Panel panel_5;
        private Label label_10;
        private Label label_11;
        private Panel panel_6;
        private Label label_12;
        private Label label_13;
        private Panel panel_7;
        private Label label_14;
        private Label label_15;
        private Panel panel_8;
        private Label label_16;
        private Label label_17;
        private Panel panel_9;
        private Label label_18;
        private Label label_19;
        private Panel panel_10;
        private Label label_20;
        private Label label_21;
        private Panel panel_11;
        private Label label_22;
        private Label label_23;
        private Panel panel_12;
        private Label label_24;
        private Label label_25;
        private Panel panel_13;
        private Label label_26;
        private Label label_27;
        private Panel panel_14;
        private Label label_28;
        private Label label_29;
        private Panel panel_15;
        private Label label_30;
        private Label label_31;
        private Label label_32;
        private Label label_33;
        private Label label_34;
        private Label label_35;
        private Label label_36;
        private Label label_37;
        private Label label_38;
        private Label label_39;
        private Label label_40;
        private Label label_41;
        private Panel panel_16;
        private Label label_42;
        private Label label_43;
        private Label label_44;
        private Panel panel_17;
        private Label label_45;
        private Label label_46;
        private Label label_47;
        private Panel panel_18;
        private Label label_48;
        private Label label_49;
        private Label label_50;
        private Panel panel_19;
        private Panel panel_20;
        private Label label_51;
        private Label label_52;
        private Label label_53;
        private Panel panel_21;
        private Label label_54;
        private Label label_55;
        private Label label_56;
        private Panel panel_22;
        private Label label_57;
        private Label label_58;
        private Label label_59;
        private Panel panel_23;
        private Label label_60;
        private Label label_61;
        private Label label_62;
        private Panel panel_24;
        private Label label_63;
        private Label label_64;
        private Label label_65;
        private Panel panel_25;
        private Label label_66;
        private Label label_67;
        private Label label_68;
        private Panel panel_26;
        private Label label_69;
        private Label label_70;
        private Label label_71;
        private Panel panel_27;
        private Label label_72;
        private Label label_73;
        private Label label_74;
        private Panel panel_28;
        private Label label_75;
        private Label label_76;
        private Label label_77;
        private Panel panel_29;
        private Label label_78;
        private Label label_79;
        private Label label_80;
        private Panel panel_30;
        private Label label_81;
        private Label label_82;
        private Label label_83;
        private Label label_84;
        private Panel panel_31;
        private Label label_85;
        private Label label_86;
        private Label label_87;
        private Panel panel_32;
        private Panel panel_33;
        private Label label_88;
        private Label label_89;
        private Label label_90;
        private Panel panel_34;
        private Label label_91;
        private Label label_92;
        private Label label_93;
        private Panel panel_35;
        private Label label_94;
        private Label label_95;
        private Label label_96;
        private Panel panel_36;
        private Label label_97;
        private Label label_98;
        private Label label_99;
        private Panel panel_37;
        private Label label_100;
        private Label label_101;
        private Label label_102;
        private Panel panel_38;
        private Label label_103;
        private Label label_104;
        private Label label_105;
        private Panel panel_39;
        private Label label_106;
        private Label label_107;
        private Label label_108;
        private Panel panel_40;
        private Label label_109;
        private Label label_110;
        private Label label_111;
        private Panel panel_41;
        private Label label_112;
        private Label label_113;
        private Label label_114;
        private Panel panel_42;
        private Label label_115;
        private Label label_116;
        private Label label_117;
        private Panel panel_43;
        private Label label_118;
        private Label label_119;
        private Label label_120;
        private Panel panel_44;
        private Label label_121;
        private Label label_122;
        private Label label_123;
        private Label label_124;
        private Panel panel_45;
        private Panel panel_46;
        private Label label_125;
        private Label label_126;
        private Label label_127;
        private Panel panel_47;
        private Label label_128;
        private Label label_129;
        private Label label_130;
        private Panel panel_48;
        private Label label_131;
        private Label label_132;
        private Label label_133;
        private Panel panel_49;
        private Label label_134;
        private Label label_135;
        private Label label_136;
        private Panel panel_50;
        private Label label_137;
        private Label label_138;
        private Label label_139;
        private Panel panel_51;
        private Label label_140;
        private Label label_141;
        private Label label_142;
        private Panel panel_52;
        private Label label_143;
        private Label label_144;
        private Label label_145;
        private Panel panel_53;
        private Label label_146;
        private Label label_147;
        private Label label_148;
        private Panel panel_54;
        private Label label_149;
        private Label label_150;
        private Label label_151;
        private Panel panel_55;
        private Label label_152;
        private Label label_153;
        private Label label_154;
        private Panel panel_56;
        private Label label_155;
        private Label label_156;
        private Label label_157;
        private Panel panel_57;
        private Label label_158;
        private Label label_159;
        private Label label_160;
        private Panel panel_58;
        private Label label_161;
        private Label label_162;
        private Label label_163;
        private Panel panel_59;
        private Label label_164;
        private Label label_165;
        private Label label_166;
        private Panel panel_60;
        private Label label_167;
        private Label label_168;
        private Label label_169;
        private Panel panel_61;
        private Label label_170;
        private Label label_171;
        private Label label_172;
        private Label label_173;
        private Panel panel_62;
        private Panel panel_63;
        private Label label_174;
        private Label label_175;
        private Label label_176;
        private Panel panel_64;
        private Label label_177;
        private Label label_178;
        private Label label_179;
        private Panel panel_65;
        private Label label_180;
        private Label label_181;
        private Label label_182;
        private Panel panel_66;
        private Label label_183;
        private Label label_184;
        private Label label_185;
        private Panel panel_67;
        private Label label_186;
        private Label label_187;
        private Label label_188;
        private Panel panel_68;
        private Label label_189;
        private Label label_190;
        private Label label_191;
        private Panel panel_69;
        private Label label_192;
        private Label label_193;
        private Label label_194;
        private Panel panel_70;
        private Label label_195;
        private Label label_196;
        private Label label_197;
        private Panel panel_71;
        private Label label_198;
        private Label label_199;
        private Label label_200;
        private Panel panel_72;
        private Label label_201;
        private Label label_202;
        private Label label_203;
        private Panel panel_73;
        private Label label_204;
        private Label label_205;
        private Label label_206;
        private Panel panel_74;
        private Label label_207;
        private Label label_208;
        private Label label_209;
        private Panel panel_75;
        private Label label_210;
        private Label label_211;
        private Label label_212;
        private Panel panel_76;
        private Label label_213;
        private Label label_214;
        private Label label_215;
        private Panel panel_77;
        private Label label_216;
        private Label label_217;
        private Label label_218;
        private Panel panel_78;
        private Label label_219;
        private Label label_220;
        private Label label_221;
        private Panel panel_79;
        private Label label_222;
        private Label label_223;
        private Label label_224;
        private Panel panel_80;
        private Label label_225;
        private Label label_226;
        private Label label_227;
        private Label label_228;
        private Panel panel_81;
        private Panel panel_82;
        private Label label_229;
        private Label label_230;
        private Label label_231;
        private Panel panel_83;
        private Label label_232;
        private Label label_233;
        private Label label_234;
        private Panel panel_84;
        private Label label_235;
        private Label label_236;
        private Label label_237;
        private Panel panel_85;
        private Label label_238;
        private Label label_239;
        private Label label_240;
        private Panel panel_86;
        private Label label_241;
        private Label label_242;
        private Label label_243;
        private Panel panel_87;
        private Label label_244;
        private Label label_245;
        private Label label_246;
        private Panel panel_88;
        private Label label_247;
        private Label label_248;
        private Label label_249;
        private Panel panel_89;
        private Label label_250;
        private Label label_251;
        private Label label_252;
        private Panel panel_90;
        private Label label_253;
        private Label label_254;
        private Label label_255;
        private Panel panel_91;
        private Label label_256;
        private Label label_257;
        private Label label_258;
        private Panel panel_92;
        private Label label_259;
        private Label label_260;
        private Label label_261;
        private Panel panel_93;
        private Label label_262;
        private Label label_263;
        private Label label_264;
        private Panel panel_94;
        private Label label_265;
        private Label label_266;
        private Label label_267;
        private Panel panel_95;
        private Label label_268;
        private Label label_269;
        private Label label_270;
        private Panel panel_96;
        private Label label_271;
        private Label label_272;
        private Label label_273;
        private Label label_274;
        private Button button_1;
        private Button button_2;
        private Panel panel_97;
        private Label label_275;
        private Label label_276;
        private Label label_277;
        private Label label_278;
        private Label label_279;
        private Label label_280;
        private Label label_281;
        private Label label_282;
        private Label label_283;
        private Label label_284;
        private Label label_285;
        private Label label_286;
        private Label label_287;
        private Label label_288;
        private Label label_289;
        private Label label_290;
        private Label label_291;
        private Label label_292;
        private Label label_293;
        private Label label_294;
        private Button button_3;
        private Button button_4;
        /// <summary>
        /// Hidden and switched to owner draw by the constructor. Only AddEntry adds items and only
        /// ClearList removes them.
        /// </summary>
        private ListBox listBox_0;
        /// <summary>
        /// Sets the text fields first, then builds the controls, then adjusts listBox_0. That order
        /// is needed because the listBox_0 lines use a control that InitializeComponent creates.
        /// </summary>
        public Form0()
        {
            string_0 = getString_0(107397031);
            // Each part starts as the text of id 107397030, the same id passed as the first
            // argument of every Replace call below.
            faultPart1 = getString_0(107397030);
            faultPart2 = getString_0(107397030);
            faultPart3 = getString_0(107397030);
            faultPart4 = getString_0(107397030);
            faultCodes = getString_0(107397030);
            // Form0_Load reads this path through method_18, so it must be set before the form
            // loads.
            string_7 = getString_0(107397057);
            // listBox_0 must exist by the time InitializeComponent returns, or the lines below
            // throw NullReferenceException.
            InitializeComponent();
            // The list stays hidden until other code shows it. Hiding it does not stop AddEntry
            // from adding items.
            listBox_0.Visible = false;
            // With OwnerDrawFixed, the list paints no item text itself. listBox_0_DrawItem, hooked
            // on the next line, does all item drawing.
            listBox_0.DrawMode = DrawMode.OwnerDrawFixed;
            listBox_0.DrawItem += listBox_0_DrawItem;
        }
        private void ReadFaultPart1()
        {
            // Reads part 1 of the stored codes: 0x72+0x05+0x71+0x01 = 0xE9, and 0xE9+0x17 = 0x100.
            // The part is the reply's data bytes as hex, between the header and the checksum, or ""
            // when there is no valid reply.
            byte[] request = new byte[5] { 0x72, 0x05, 0x71, 0x01, 0x17 };
            // 256 bytes is enough for any reply, because SendFrame treats reply[1] as the frame
            // length and a byte cannot exceed 255.
            byte[] reply = new byte[256];
            uint length = 0u;
            // The data starts after the 4-byte header and stops before the checksum, so it spans
            // reply[1] - 5 bytes. For reply[1] = 9 that is bytes 4 to 7, written as four hex pairs
            // before the Replace. Math.Max turns a length byte below 5 into 0 bytes, which gives
            // an empty string instead of an exception. A failed SendFrame also leaves the part
            // empty.
            faultPart1 = SendFrame(request, request.Length, ref reply, ref length, 0) ? BitConverter.ToString(reply, 4, Math.Max(reply[1] - 5, 0)).Replace(getString_0(107397030), getString_0(107397031)) : "";
        }

        private void ReadFaultPart2()
        {
            // Part 2, in the layout of ReadFaultPart1: 0x72+0x05+0x71+0x02 = 0xEA, and
            // 0xEA+0x16 = 0x100.
            byte[] request = new byte[5] { 0x72, 0x05, 0x71, 0x02, 0x16 };
            byte[] reply = new byte[256];
            uint length = 0u;
            // Decoded as in ReadFaultPart1. Only the fourth request byte and its checksum differ
            // between the four parts.
            faultPart2 = SendFrame(request, request.Length, ref reply, ref length, 0) ? BitConverter.ToString(reply, 4, Math.Max(reply[1] - 5, 0)).Replace(getString_0(107397030), getString_0(107397031)) : "";
        }

        private void ReadFaultPart3()
        {
            // Part 3, in the layout of ReadFaultPart1: 0x72+0x05+0x71+0x03 = 0xEB, and
            // 0xEB+0x15 = 0x100.
            byte[] request = new byte[5] { 0x72, 0x05, 0x71, 0x03, 0x15 };
            byte[] reply = new byte[256];
            uint length = 0u;
            faultPart3 = SendFrame(request, request.Length, ref reply, ref length, 0) ? BitConverter.ToString(reply, 4, Math.Max(reply[1] - 5, 0)).Replace(getString_0(107397030), getString_0(107397031)) : "";
        }

        private void ReadFaultPart4()
        {
            // Part 4, in the layout of ReadFaultPart1: 0x72+0x05+0x71+0x04 = 0xEC, and
            // 0xEC+0x14 = 0x100.
            byte[] request = new byte[5] { 0x72, 0x05, 0x71, 0x04, 0x14 };
            byte[] reply = new byte[256];
            uint length = 0u;
            faultPart4 = SendFrame(request, request.Length, ref reply, ref length, 0) ? BitConverter.ToString(reply, 4, Math.Max(reply[1] - 5, 0)).Replace(getString_0(107397030), getString_0(107397031)) : "";
        }

        /// <summary>
        /// Sends a single fixed frame. Byte 1 is the frame's own length, 5, the same field
        /// SendFrame reads from replies.
        /// </summary>
        private void SendClearStep1()
        {
            // 0x72+0x05+0x60+0x01 = 0xD8, and 0xD8+0x28 = 0x100, so the bytes sum to zero mod 256
            // as Checksum requires.
            byte[] request = new byte[5] { 0x72, 0x05, 0x60, 0x01, 0x28 };
            // Receive buffer for SendFrame. length is passed by ref alongside it.
            byte[] reply = new byte[256];
            uint length = 0u;
            // The result is ignored, so a failed step gives no sign and does not stop any later
            // step.
            SendFrame(request, request.Length, ref reply, ref length, 0);
            BitConverter.ToString(reply).Replace(getString_0(107397030), getString_0(107397031));
        }

        private void SendClearStep2()
        {
            // This frame uses the same layout as SendClearStep1. 0x72+0x05+0x60+0x03 = 0xDA, and
            // adding 0x26 gives 0x100.
            byte[] request = new byte[5] { 0x72, 0x05, 0x60, 0x03, 0x26 };
            byte[] reply = new byte[256];
            uint length = 0u;
            // As in SendClearStep1, a failure here is not reported to the caller.
            SendFrame(request, request.Length, ref reply, ref length, 0);
            BitConverter.ToString(reply).Replace(getString_0(107397030), getString_0(107397031));
        }

        private void SendClearStep3()
        {
            // 0x72+0x05+0x00+0xF0 = 0x167, and 0x167+0x99 = 0x200, which is zero mod 256.
            byte[] request = new byte[5] { 0x72, 0x05, 0x00, 0xF0, 0x99 };
            byte[] reply = new byte[256];
            uint length = 0u;
            SendFrame(request, request.Length, ref reply, ref length, 0);
            BitConverter.ToString(reply).Replace(getString_0(107397030), getString_0(107397031));
        }


        /// <summary>
        /// Joins four parts with one separator. ListKnownCodes splits on the same string id, so
        /// both must change together or nothing will match.
        /// </summary>
        private void JoinParts(ref string joined, string part1, string part2, string part3, string part4)
        {
            // Example: parts "A", "", "B", "C" give "A", separator, separator, "B", separator,
            // "C". An empty part still keeps its place.
            joined = part1 + getString_0(107397483) + part2 + getString_0(107397483) + part3 + getString_0(107397483) + part4;
        }
        private void ListFaultCodes()
        {
            // faultCodes is overwritten on each call. Parts left empty still add a separator, so
            // the field count stays at four.
            JoinParts(ref faultCodes, faultPart1, faultPart2, faultPart3, faultPart4);
            // Writes the joined text to the console before it is matched.
            Console.WriteLine(faultCodes);
            // Entries are added in part order. A part adds an entry only if its whole text equals
            // a key in the table.
            ListKnownCodes(faultCodes);
            // Numbering resets only after the batch is listed. The current batch therefore relies
            // on entryNumber already being 1, and the next batch starts at 1 again.
            entryNumber = 1;
            bool_0 = false;
        }
        private void ListKnownCodes(string joined)
        {
            // The table is rebuilt on every call. The initializer calls Add for each pair, so two
            // keys with the same text would throw ArgumentException here. Several keys share a
            // description id, such as 107396433, 107395812 and 107395151, so different codes can
            // list the same description.
            Dictionary<string, string> codes = new Dictionary<string, string>
            {
                {getString_0(107397478),getString_0(107397505)},
                {getString_0(107397464), getString_0(107397427)},
                {getString_0(107397382), getString_0(107397409)},
                {getString_0(107397368), getString_0(107397331)},
                {getString_0(107397290), getString_0(107397317)},
                {getString_0(107396760), getString_0(107396723)},
                {getString_0(107396682), getString_0(107396709)},
                {getString_0(107396668), getString_0(107396663)},
                {getString_0(107396590), getString_0(107396585)},
                {getString_0(107396572), getString_0(107396531)},
                {getString_0(107396534), getString_0(107397005)},
                {getString_0(107396948), getString_0(107396939)},
                {getString_0(107396882), getString_0(107396873)},
                {getString_0(107396816), getString_0(107396807)},
                {getString_0(107396238), getString_0(107396261)},
                {getString_0(107396168), getString_0(107396191)},
                {getString_0(107396130), getString_0(107396121)},
                {getString_0(107396092), getString_0(107396051)},
                {getString_0(107396054), getString_0(107396013)},
                {getString_0(107396492), getString_0(107396515)},
                {getString_0(107396474), getString_0(107396433)},
                {getString_0(107396420), getString_0(107396433)},
                {getString_0(107396411), getString_0(107396370)},
                {getString_0(107396337), getString_0(107396328)},
                {getString_0(107396295), getString_0(107396318)},
                {getString_0(107395729), getString_0(107395720)},
                {getString_0(107395707), getString_0(107395666)},
                {getString_0(107395673), getString_0(107395632)},
                {getString_0(107395571), getString_0(107395562)},
                {getString_0(107395501), getString_0(107395524)},
                {getString_0(107395991), getString_0(107395950)},
                {getString_0(107395929), getString_0(107395888)},
                {getString_0(107395867), getString_0(107395826)},
                {getString_0(107395789), getString_0(107395812)},
                {getString_0(107395767), getString_0(107395812)},
                {getString_0(107395214), getString_0(107395237)},
                {getString_0(107395192), getString_0(107395151)},
                {getString_0(107395138), getString_0(107395151)}
            };
            // StringSplitOptions.None keeps empty pieces, so a part that failed still takes its
            // own slot instead of merging with its neighbours.
            string[] pieces = joined.Split(new string[] { getString_0(107397483) }, StringSplitOptions.None);
            foreach (string piece in pieces)
            {
                // The lookup uses the dictionary's default ordinal, case-sensitive comparison. A
                // piece that is not in the table is skipped without any message, so a part holding
                // several codes matches only if that whole text is a key.
                if (codes.TryGetValue(piece, out var description))
                {
                    AddEntry(description);
                }
            }
        }
        private void AddEntry(string description)
        {
            // The post-increment uses the current number and then advances it. The first entry
            // shows 1 and leaves entryNumber at 2. Argument 0 is the number and argument 1 is the
            // description.
            string entry = string.Format(getString_0(107395129), entryNumber++, description);
            listBox_0.Items.Add(entry);
            listBox_0.DrawMode = DrawMode.OwnerDrawFixed;
        }
        private void ClearList()
        {
            // entryNumber is not reset here. It is reset only at the end of ListFaultCodes.
            listBox_0.Items.Clear();
            bool_0 = false;
            // Refresh repaints at once, so the cleared items vanish even though owner drawing is
            // in use.
            listBox_0.Refresh();
        }

        private void listBox_0_DrawItem(object sender, DrawItemEventArgs e)
        {
            // DrawItem can be raised with Index -1, for example when the list is empty. Reading
            // Items[-1] would throw, so the handler returns.
            if (e.Index < 0)
            {
                return;
            }
            // DrawBackground paints the selection highlight. The text below uses
            // listBox_0.ForeColor rather than e.ForeColor, so selected items keep their normal
            // text colour.
            e.DrawBackground();
            TextRenderer.DrawText(e.Graphics, listBox_0.Items[e.Index].ToString(), listBox_0.Font, e.Bounds, listBox_0.ForeColor);
        }

        private void button_0_Click(object sender, EventArgs e)
        {
            IdentifyEcu();
        }

        /// <summary>
        /// Opens the first device, configures it and sends the wake-up pulse. Every step returns
        /// false after closing the handle if its status is nonzero. On true, the handle stays open
        /// in deviceHandle.
        /// </summary>
        private bool OpenDevice()
        {
            byte[] lineLow = new byte[1];
            byte[] lineHigh = new byte[1] { 1 };
            uint written = 0u;
            // Index 0 opens the first FTDI device found. If any later step fails, deviceHandle
            // keeps the closed handle's value.
            if (Ftd2xx.FT_Open(0u, ref deviceHandle) > 0)
            {
                Ftd2xx.FT_Close(deviceHandle);
                return false;
            }
            // Purge mask 3 empties both the receive and the transmit buffers.
            if (Ftd2xx.FT_Purge(deviceHandle, 3u) > 0)
            {
                Ftd2xx.FT_Close(deviceHandle);
                return false;
            }
            // Mode 0 resets the bit mode, so the device starts in normal serial mode.
            if (Ftd2xx.FT_SetBitMode(deviceHandle, 0, 0) > 0)
            {
                Ftd2xx.FT_Close(deviceHandle);
                return false;
            }
            // 8 data bits, with 0 for one stop bit and 0 for no parity.
            if (Ftd2xx.FT_SetDataCharacteristics(deviceHandle, 8, 0, 0) > 0)
            {
                Ftd2xx.FT_Close(deviceHandle);
                return false;
            }
            if (Ftd2xx.FT_SetBaudRate(deviceHandle, 10400u) > 0)
            {
                Ftd2xx.FT_Close(deviceHandle);
                return false;
            }
            // Read timeout 50 ms, write timeout 0. SendFrame depends on the 50 ms read timeout to
            // end each read.
            if (Ftd2xx.FT_SetTimeouts(deviceHandle, 50u, 0u) > 0)
            {
                Ftd2xx.FT_Close(deviceHandle);
                return false;
            }
            // An 8 ms latency timer makes the device pass small replies to the host sooner.
            if (Ftd2xx.FT_SetLatencyTimer(deviceHandle, 8) > 0)
            {
                Ftd2xx.FT_Close(deviceHandle);
                return false;
            }
            // Mask 1 with mode 1 is asynchronous bit-bang with only bit 0 as an output, so the
            // next writes set the line level directly.
            if (Ftd2xx.FT_SetBitMode(deviceHandle, 1, 1) > 0)
            {
                Ftd2xx.FT_Close(deviceHandle);
                return false;
            }
            // Writing 0 drives the line low. The 70 ms sleep keeps it low, and the write of 1 then
            // drives it high again.
            if (Ftd2xx.FT_Write(deviceHandle, lineLow, (uint)lineLow.Length, ref written) > 0)
            {
                Ftd2xx.FT_Close(deviceHandle);
                return false;
            }
            Thread.Sleep(70);
            if (Ftd2xx.FT_Write(deviceHandle, lineHigh, (uint)lineHigh.Length, ref written) > 0)
            {
                Ftd2xx.FT_Close(deviceHandle);
                return false;
            }
            // Leaves bit-bang mode so the line works as a serial port again for SendFrame.
            if (Ftd2xx.FT_SetBitMode(deviceHandle, 0, 0) > 0)
            {
                Ftd2xx.FT_Close(deviceHandle);
                return false;
            }
            // The baud rate is set again after leaving bit-bang mode, so the serial link runs at
            // 10400 baud.
            if (Ftd2xx.FT_SetBaudRate(deviceHandle, 10400u) > 0)
            {
                Ftd2xx.FT_Close(deviceHandle);
                return false;
            }
            // The second purge drops any bytes collected during the line toggling, so they do not
            // appear as part of the first reply.
            if (Ftd2xx.FT_Purge(deviceHandle, 3u) > 0)
            {
                Ftd2xx.FT_Close(deviceHandle);
                return false;
            }
            // Waits 130 ms after the purge before returning, so the first request goes out after
            // that pause.
            Thread.Sleep(130);
            return true;
        }

        /// <summary>
        /// The byte at index length - 1 is the expected value. length must be between 1 and
        /// frame.Length, and a length of 0 throws IndexOutOfRangeException.
        /// </summary>
        private bool ChecksumHolds(byte[] frame, int length)
        {
            // For a 9-byte frame it sums bytes 0 to 7 and compares the result with byte 8. Bytes
            // past length are ignored.
            return Checksum(frame, length - 1, 0) == frame[length - 1];
        }

        /// <summary>
        /// The checksum of count bytes from index start: the byte that brings their sum to zero
        /// mod 256.
        /// </summary>
        private byte Checksum(byte[] frame, int count, int start)
        {
            // An int sum cannot overflow here. Even a full 256-byte frame of 0xFF sums to only
            // 65280.
            int sum = 0;
            for (int i = start; i < start + count; i++)
            {
                sum += frame[i];
            }
            // The cast keeps the low byte of the negative sum. For 0x72+0x05+0x71+0x01 = 0xE9 it
            // gives 0x17, the last byte of ReadFaultPart1's request. A count of 0 gives 0.
            return (byte)(0 - sum);
        }

        /// <summary>
        /// Sends the first count bytes of request, waits delay ms and reads what came back. The
        /// line echoes every byte sent, so the echo is dropped and the reply starts at reply[0],
        /// with replyLength set to its length. True only for a whole reply whose checksum
        /// ChecksumHolds accepts.
        /// </summary>
        private bool SendFrame(byte[] request, int count, ref byte[] reply, ref uint replyLength, int delay)
        {
            uint read = 0u;
            // Room for the echo of count bytes plus a full reply buffer. FT_Read asks for all of
            // it, so it usually returns only when the 50 ms read timeout set in OpenDevice runs
            // out.
            byte[] received = new byte[count + reply.Length];
            // read first receives the number of bytes written and is reused below for the number
            // read.
            if (Ftd2xx.FT_Write(deviceHandle, request, (uint)count, ref read) > 0)
            {
                return false;
            }
            // Every call shown passes 0, so the wait before reading comes only from the read
            // timeout.
            Thread.Sleep(delay);
            // At least count + 2 bytes are needed: the echo, plus reply[0] and reply[1], since
            // reply[1] is read next as the frame length.
            if (Ftd2xx.FT_Read(deviceHandle, received, (uint)received.Length, ref read) > 0 || read < count + 2)
            {
                return false;
            }
            // Example: a 5-byte request, its echo and a 9-byte reply give read = 14 and
            // replyLength = 9.
            replyLength = read - (uint)count;
            Array.Copy(received, count, reply, 0, replyLength);
            // reply[1] is the frame length and must lie between 1 and the number of bytes
            // received. Bytes after reply[1] are ignored, and bytes past replyLength are still
            // zero from the fresh buffer.
            return reply[1] >= 1 && reply[1] <= replyLength && ChecksumHolds(reply, reply[1]);
        }

        private void Form0_Load(object sender, EventArgs e)
        {
            // Shows these five panels every time the form loads.
            panel_19.Visible = true;
            panel_45.Visible = true;
            panel_32.Visible = true;
            panel_81.Visible = true;
            panel_62.Visible = true;
            // string_6 must be set before method_20 runs, because method_20 compares the file text
            // with a hash of string_6.
            string_6 = method_17();
            // The check passes only if the file text equals that hash as text. Otherwise method_16
            // either saves a new value or ends the process.
            if (!method_20(method_18()))
            {
                method_16();
            }
        }
        private void method_16()
        {
            // Reads the file again, only to choose which message to show.
            string text = method_18();
            string text2 = Environment.NewLine + string_6;
            // A missing or empty file and a file with a wrong value show different messages.
            if (string.IsNullOrEmpty(text))
            {
                MessageBox.Show(getString_0(107395084));
            }
            else
            {
                MessageBox.Show(getString_0(107395490));
            }
            // Puts the WMI value on the clipboard before asking for the new value.
            Clipboard.SetText(string_6);
            string string_ = Class0.smethod_0(getString_0(107395328), getString_0(107395299), text2);
            // The returned text must be non-empty and pass the same method_20 check. It is then
            // saved, so the next load passes without asking again.
            if (!string.IsNullOrEmpty(string_) && method_20(string_))
            {
                method_19(string_);
                return;
            }
            MessageBox.Show(getString_0(107395242));
            // On any other input, the message is shown and the process exits with code 0.
            Environment.Exit(0);
        }
        private string method_17()
        {
            string text = getString_0(107397031);
            try
            {
                ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(new ObjectQuery(getString_0(107394600)));
                // Each result overwrites text, so with several results the last one's property
                // wins. With no results, text keeps its id 107397031 value.
                foreach (ManagementBaseObject item in managementObjectSearcher.Get())
                {
                    text = ((ManagementObject)item)[getString_0(107394543)].ToString();
                }
            }
            catch (Exception ex)
            {
                // On an exception, string_6 becomes a message text. That text is then hashed like
                // any other value.
                text = getString_0(107394534) + ex.Message;
            }
            return text;
        }
        private string method_18()
        {
            try
            {
                // A missing file returns the fallback text without any message. A read error shows
                // a message and also returns the fallback.
                if (File.Exists(string_7))
                {
                    return File.ReadAllText(string_7);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(getString_0(107394553) + ex.Message);
            }
            return getString_0(107397031);
        }
        private void method_19(string string_8)
        {
            try
            {
                // A write error is shown but not thrown again, so method_16 returns as though the
                // value had been saved.
                File.WriteAllText(string_7, string_8);
            }
            catch (Exception ex)
            {
                MessageBox.Show(getString_0(107394484) + ex.Message);
            }
        }
        /// <summary>
        /// Accepts only the text of method_21's hash of string_6.
        /// </summary>
        private bool method_20(string string_8)
        {
            // A plain string comparison with the decimal text of the hash, which can be negative,
            // such as "-12345".
            return string_8 == method_21(string_6).ToString();
        }
        private int method_21(string string_8)
        {
            // A stored value keeps matching only while string.GetHashCode gives the same result
            // for string_6 on each run. Whether it does depends on the runtime.
            return string_8.GetHashCode();
        }
        /// <summary>
        /// Has the same signature as SetControlText, so Invoke can call that method back on the UI
        /// thread.
        /// </summary>
        private delegate void SetControlTextCallback(Control control, string text);

        private void SetControlText(Control control, string text)
        {
            // On the control's own thread the text is set directly. From any other thread, Invoke
            // runs this same method on the UI thread, waits for it to finish, and then takes the
            // first branch.
            if (!control.InvokeRequired)
            {
                // Setting Text on a disposed or disposing control is skipped. The same check is
                // made before Invoke, which cannot marshal to a disposed control.
                if (!control.IsDisposed && !control.Disposing)
                {
                    control.Text = text;
                }
            }
            else if (!control.IsDisposed && !control.Disposing)
            {
                SetControlTextCallback method = new SetControlTextCallback(SetControlText);
                control.Invoke(method, control, text);
            }
        }
    }
}
