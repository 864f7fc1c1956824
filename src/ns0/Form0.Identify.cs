/*
 * Runs one identification exchange with a device and turns the reply into what the form shows.
 * IdentifyEcu sends a fixed series of request frames through SendFrame and settles on one of three
 * probe forms from the earlier results. Only after that probe succeeds does it copy an identifier
 * and a version out of the shared reply buffer. The identifier string then selects an image file
 * and two label texts through a long chain of exact string comparisons. Every request reuses the
 * same buffer and length, so each value has to be copied out before the next request is sent.
 */
namespace ns0;

using System;
using System.Drawing;
using System.Windows.Forms;

internal sealed partial class Form0 : Form
{
    /// <summary>
    /// Reads the identifier and version from the device, shows both, then picks a picture and two
    /// texts for the matching model. Every call to SendFrame shares one buffer, so the order of the
    /// calls decides what each read sees. Nothing on the form changes unless OpenDevice and the
    /// call with chosenProbe both return true.
    /// </summary>
    private void IdentifyEcu()
    {
        // These arrays are passed to SendFrame along with a count. Only the count at the
        // chosenProbe call differs from the array's own length. probe and chosenProbe start with
        // the same five bytes, and chosenProbe has one extra trailing 0.
        byte[] openingRequest = [254, 4, 114, 140];
        // In openingRequest and in each array sent below, the second byte equals the count passed
        // with it: 4, 5, 7, 6, 6 and 6. Keep that pairing when changing a frame. Only the default
        // chosenProbe holds more elements (6) than its second byte (5).
        byte[] probe = [114, 5, 0, 240, 153];
        // Seven bytes with second byte 7. Its reply is the only source of the identifier, which is
        // taken from buffer offsets 5 through 9.
        byte[] identifierRequest = [114, 7, 114, 0, 0, 5, 16];
        // Its reply supplies the version byte at buffer[6]. secondVersionRequest has the same
        // length and the same values 6, 1 and 3 at positions 1, 3 and 4, and differs in its first,
        // third and last bytes.
        byte[] versionRequest = [125, 6, 1, 1, 3, 120];
        // Sent only when the versionRequest call returns false. The version is then read from the
        // same index, buffer[6], so both replies must carry it there.
        byte[] secondVersionRequest = [123, 6, 2, 1, 3, 121];
        // Sent only when probe fails. Its bytes match the 6-byte chosenProbe form assigned in the
        // else-if branch, so on that path the same six bytes go out twice in a row: once here and
        // once as chosenProbe.
        byte[] fallbackProbe = [126, 6, 1, 1, 0, 122];
        // Default form, kept when probe fails and either fallbackProbe fails or leaves 15 in
        // buffer[3].
        byte[] chosenProbe = [114, 5, 0, 240, 153, 0];
        // All calls share this 256-byte buffer, and each call may overwrite it. It is passed by
        // ref, so SendFrame may also swap in a different array. The reads below at indexes 3, 5 to
        // 9 and 6 assume it is still at least 10 bytes long.
        byte[] buffer = new byte[256];
        // Passed by ref to every SendFrame call, so each call can see what the previous call left
        // in it.
        uint length = 0u;
        // OpenDevice gates the whole exchange. On false no frame is sent, buffer and length keep
        // their initial values, and the method returns without touching any control.
        if (this.OpenDevice())
        {
            // The boolean result of the opening request is discarded, so a failure here does not
            // stop the sequence. Only what the call leaves in buffer and length carries into the
            // probe call.
            this.SendFrame(openingRequest, openingRequest.Length, ref buffer, ref length, 0);
            // Decides which form of chosenProbe is sent below. If this call succeeds, the
            // fallbackProbe call is skipped. Otherwise fallbackProbe is sent, and its result only
            // counts when buffer[3] is not 15 afterwards.
            if (this.SendFrame(probe, probe.Length, ref buffer, ref length, 0))
            {
                // Same bytes as probe, which is the default chosenProbe without its trailing 0.
                chosenProbe = new byte[5] { 114, 5, 0, 240, 153 };
            }
            else if (this.SendFrame(fallbackProbe, fallbackProbe.Length, ref buffer, ref length, 0) & (buffer[3] != 15))
            {
                // Only chosen when the probe call failed, the fallbackProbe call succeeded, and
                // buffer[3] is not 15. The single & makes both sides run, left first, so buffer[3]
                // is read after the fallbackProbe call has filled the buffer.
                chosenProbe = new byte[6] { 126, 6, 1, 1, 0, 122 };
            }
            // The count passed is chosenProbe[1], the array's second byte, not its Length. For the
            // default and the 5-byte form this is 5. All display work depends on this call
            // returning true. On false, the labels and picture keep whatever they showed before.
            if (this.SendFrame(chosenProbe, chosenProbe[1], ref buffer, ref length, 0))
            {
                // Both values start from the same text, so a failed read still overwrites label_1
                // or label_0 with this default rather than leaving the previous run's value on
                // screen.
                string identifier = getString_0(107397030);
                // Kept only when both versionRequest and secondVersionRequest return false.
                string version = getString_0(107397030);
                // The identifier has to be taken from the buffer straight after this call. The
                // versionRequest or secondVersionRequest call below overwrites the same buffer.
                if (this.SendFrame(identifierRequest, identifierRequest.Length, ref buffer, ref length, 0))
                {
                    // BitConverter.ToString writes buffer[5] to buffer[9] as two uppercase hex
                    // digits per byte joined by hyphens. For bytes 0x01, 0x2A, 0x00, 0xFF, 0x10 it
                    // gives "01-2A-00-FF-10", 14 characters, before Replace runs. The final string
                    // must equal a comparison string below exactly, because string == is an
                    // ordinal, case-sensitive match. If buffer holds fewer than 10 bytes, ToString
                    // throws and nothing here catches it.
                    identifier = BitConverter.ToString(buffer, 5, 5).Replace(getString_0(107397030), getString_0(107397031));
                }
                // versionRequest is tried first. secondVersionRequest is only sent if this call
                // fails. Either way the version comes from buffer[6] as left by whichever call
                // succeeded.
                if (this.SendFrame(versionRequest, versionRequest.Length, ref buffer, ref length, 0))
                {
                    // Only the single byte at buffer[6] becomes the version. The format string
                    // from getString_0 decides how its value, 0 to 255, is written.
                    version = buffer[6].ToString(getString_0(107394959));
                }
                else if (this.SendFrame(secondVersionRequest, secondVersionRequest.Length, ref buffer, ref length, 0))
                {
                    // Same index and format as the versionRequest branch, so the label cannot show
                    // which of the two requests answered.
                    version = buffer[6].ToString(getString_0(107394959));
                }
                // Both labels are written whether or not the reads succeeded, so a failed read
                // shows its default text. These two go through SetControlText, while label_4 and
                // label_3 below are set through Text directly.
                this.SetControlText(this.label_0, version);
                this.SetControlText(this.label_1, identifier);
                // The chain compares identifier with one string per branch and stops at the first
                // equal one, so order decides which branch wins. Every branch, the final else
                // included, assigns the picture, label_4 and label_3, so all three always reflect
                // this run. An identifier left at its default because identifierRequest failed
                // goes through the same chain.
                if (identifier == getString_0(107394954))
                {
                    // Image.FromFile throws FileNotFoundException for a missing file and
                    // OutOfMemoryException for a file that is not a supported image. Nothing in
                    // this method catches either, so a throw leaves label_4 and label_3 with their
                    // old text. The file stays locked while the Image object lives, and a relative
                    // path resolves against the current directory.
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107394969));
                    this.label_4.Text = getString_0(107394948);
                    this.label_3.Text = getString_0(107394895);
                }
                else if (identifier == getString_0(107394866))
                {
                    // The same picture and label_3 pair, getString_0(107394881) and
                    // getString_0(107394839), returns in the later branch matching
                    // getString_0(107391164). There only the label_4 text differs.
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107394881));
                    this.label_4.Text = getString_0(107394828);
                    this.label_3.Text = getString_0(107394839);
                }
                else if (identifier == getString_0(107394794))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107394809));
                    this.label_4.Text = getString_0(107394788);
                    this.label_3.Text = getString_0(107394735);
                }
                else if (identifier == getString_0(107394754))
                {
                    // This branch and the next two all set label_3 from getString_0(107394151),
                    // and this one and the third share the image from getString_0(107394193).
                    // Three later branches reuse the same label_3 text with their own pictures.
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107394193));
                    this.label_4.Text = getString_0(107394204);
                    this.label_3.Text = getString_0(107394151);
                }
                else if (identifier == getString_0(107394166))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107394149));
                    this.label_4.Text = getString_0(107394116);
                    this.label_3.Text = getString_0(107394151);
                }
                else if (identifier == getString_0(107394063))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107394193));
                    this.label_4.Text = getString_0(107394078);
                    this.label_3.Text = getString_0(107394151);
                }
                else if (identifier == getString_0(107394794))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107394025));
                    this.label_4.Text = getString_0(107394004);
                    this.label_3.Text = getString_0(107394015);
                }
                else if (identifier == getString_0(107393970))
                {
                    // Shares the picture getString_0(107394025) and the label_3 text
                    // getString_0(107394015) with the branch above. That label_3 text is also used
                    // by two later branches that load other images.
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107394025));
                    this.label_4.Text = getString_0(107393985);
                    this.label_3.Text = getString_0(107394015);
                }
                else if (identifier == getString_0(107394444))
                {
                    // This branch and the next share both the image and the label_3 text
                    // getString_0(107394381). That label_3 text is the most reused one in the
                    // chain and appears in many later branches.
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107394459));
                    this.label_4.Text = getString_0(107394434);
                    this.label_3.Text = getString_0(107394381);
                }
                else if (identifier == getString_0(107394400))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107394459));
                    this.label_4.Text = getString_0(107394351);
                    this.label_3.Text = getString_0(107394381);
                }
                else if (identifier == getString_0(107394362))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107394313));
                    this.label_4.Text = getString_0(107394288);
                    this.label_3.Text = getString_0(107394299);
                }
                else if (identifier == getString_0(107394254))
                {
                    // Paired with the next branch: same image and same label_3 text
                    // getString_0(107393679), with a different label_4 for each identifier.
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107394269));
                    this.label_4.Text = getString_0(107394244);
                    this.label_3.Text = getString_0(107393679);
                }
                else if (identifier == getString_0(107393698))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107394269));
                    this.label_4.Text = getString_0(107393649);
                    this.label_3.Text = getString_0(107393679);
                }
                else if (identifier == getString_0(107393660))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107393611));
                    this.label_4.Text = getString_0(107393586);
                    this.label_3.Text = getString_0(107393597);
                }
                else if (identifier == getString_0(107393552))
                {
                    // label_3 text getString_0(107393597) is common to the branch above, this one
                    // and the next. This branch and the next also share the image
                    // getString_0(107393567).
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107393567));
                    this.label_4.Text = getString_0(107393510);
                    this.label_3.Text = getString_0(107393597);
                }
                else if (identifier == getString_0(107393481))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107393567));
                    this.label_4.Text = getString_0(107393496);
                    this.label_3.Text = getString_0(107393597);
                }
                else if (identifier == getString_0(107393467))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107393930));
                    this.label_4.Text = getString_0(107393909);
                    this.label_3.Text = getString_0(107393920);
                }
                else if (identifier == getString_0(107393867))
                {
                    // The label_3 text getString_0(107393808) set here comes back in four
                    // consecutive branches further down, each with its own picture.
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107393882));
                    this.label_4.Text = getString_0(107393861);
                    this.label_3.Text = getString_0(107393808);
                }
                else if (identifier == getString_0(107393823))
                {
                    // Paired with the next branch on both the image and the label_3 text. Only the
                    // label_4 text tells the two identifiers apart on screen.
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107393774));
                    this.label_4.Text = getString_0(107393749);
                    this.label_3.Text = getString_0(107393760);
                }
                else if (identifier == getString_0(107393715))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107393774));
                    this.label_4.Text = getString_0(107393730);
                    this.label_3.Text = getString_0(107393760);
                }
                else if (identifier == getString_0(107393165))
                {
                    // This branch and the five after it all set label_3 from
                    // getString_0(107393106). Their pictures come from four distinct files, with
                    // getString_0(107393072) and getString_0(107392942) each used twice.
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107393180));
                    this.label_4.Text = getString_0(107393127);
                    this.label_3.Text = getString_0(107393106);
                }
                else if (identifier == getString_0(107393121))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107393072));
                    this.label_4.Text = getString_0(107393083);
                    this.label_3.Text = getString_0(107393106);
                }
                else if (identifier == getString_0(107393030))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107393013));
                    this.label_4.Text = getString_0(107392980);
                    this.label_3.Text = getString_0(107393106);
                }
                else if (identifier == getString_0(107392991))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107392942));
                    this.label_4.Text = getString_0(107393429);
                    this.label_3.Text = getString_0(107393106);
                }
                else if (identifier == getString_0(107393440))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107392942));
                    this.label_4.Text = getString_0(107393391);
                    this.label_3.Text = getString_0(107393106);
                }
                else if (identifier == getString_0(107393402))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107393072));
                    this.label_4.Text = getString_0(107393353);
                    this.label_3.Text = getString_0(107393106);
                }
                else if (identifier == getString_0(107393332))
                {
                    // Paired with the next branch on image and label_3 text; label_4 differs.
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107393347));
                    this.label_4.Text = getString_0(107393294);
                    this.label_3.Text = getString_0(107393305);
                }
                else if (identifier == getString_0(107393256))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107393347));
                    this.label_4.Text = getString_0(107393271);
                    this.label_3.Text = getString_0(107393305);
                }
                else if (identifier == getString_0(107393250))
                {
                    // The label_3 text getString_0(107392675) reappears in two later branches that
                    // load different images.
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107393201));
                    this.label_4.Text = getString_0(107393208);
                    this.label_3.Text = getString_0(107392675);
                }
                else if (identifier == getString_0(107392662))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107392645));
                    this.label_4.Text = getString_0(107392612);
                    this.label_3.Text = getString_0(107392559);
                }
                else if (identifier == getString_0(107392578))
                {
                    // The image getString_0(107392529) is loaded again by two later adjacent
                    // branches. Those also keep this branch's label_3 text getString_0(107392487),
                    // which several other branches share as well.
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107392529));
                    this.label_4.Text = getString_0(107392540);
                    this.label_3.Text = getString_0(107392487);
                }
                else if (identifier == getString_0(107392506))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107392457));
                    this.label_4.Text = getString_0(107392436);
                    this.label_3.Text = getString_0(107392487);
                }
                else if (identifier == getString_0(107392447))
                {
                    // label_3 from getString_0(107394735) is shared with the fourth branch of the
                    // chain and with two later ones, each with a different picture.
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107392910));
                    this.label_4.Text = getString_0(107392921);
                    this.label_3.Text = getString_0(107394735);
                }
                else if (identifier == getString_0(107392900))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107392851));
                    this.label_4.Text = getString_0(107392862);
                    this.label_3.Text = getString_0(107394015);
                }
                else if (identifier == getString_0(107392809))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107392824));
                    this.label_4.Text = getString_0(107392803);
                    this.label_3.Text = getString_0(107394015);
                }
                else if (identifier == getString_0(107392750))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107392765));
                    this.label_4.Text = getString_0(107392740);
                    this.label_3.Text = getString_0(107394381);
                }
                else if (identifier == getString_0(107392687))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107392702));
                    this.label_4.Text = getString_0(107392165);
                    this.label_3.Text = getString_0(107394381);
                }
                else if (identifier == getString_0(107392112))
                {
                    // Paired with the next branch on the image and on the label_3 text
                    // getString_0(107392049), which a few later branches also use.
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107392127));
                    this.label_4.Text = getString_0(107392070);
                    this.label_3.Text = getString_0(107392049);
                }
                else if (identifier == getString_0(107392068))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107392127));
                    this.label_4.Text = getString_0(107392019);
                    this.label_3.Text = getString_0(107392049);
                }
                else if (identifier == getString_0(107392030))
                {
                    // Loads the same image as the first branch of the chain but with a different
                    // label_3 text, getString_0(107391992). The next branch shares that label_3
                    // text.
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107394969));
                    this.label_4.Text = getString_0(107391981);
                    this.label_3.Text = getString_0(107391992);
                }
                else if (identifier == getString_0(107391947))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107391962));
                    this.label_4.Text = getString_0(107391941);
                    this.label_3.Text = getString_0(107391992);
                }
                else if (identifier == getString_0(107392400))
                {
                    // Reuses both the image and the label_4 text of the branch matching
                    // getString_0(107394794). Only label_3 tells these two identifiers apart.
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107394809));
                    this.label_4.Text = getString_0(107394788);
                    this.label_3.Text = getString_0(107392415);
                }
                else if (identifier == getString_0(107392366))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107392381));
                    this.label_4.Text = getString_0(107392356);
                    this.label_3.Text = getString_0(107392675);
                }
                else if (identifier == getString_0(107392303))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107392318));
                    this.label_4.Text = getString_0(107392293);
                    this.label_3.Text = getString_0(107392240);
                }
                else if (identifier == getString_0(107392259))
                {
                    // Shares the label_3 text getString_0(107392240) with the branch above. Three
                    // later branches use it too.
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107392210));
                    this.label_4.Text = getString_0(107392217);
                    this.label_3.Text = getString_0(107392240);
                }
                else if (identifier == getString_0(107392196))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107391635));
                    this.label_4.Text = getString_0(107391646);
                    this.label_3.Text = getString_0(107391593);
                }
                else if (identifier == getString_0(107391608))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107391559));
                    this.label_4.Text = getString_0(107391526);
                    this.label_3.Text = getString_0(107392559);
                }
                else if (identifier == getString_0(107391505))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107391520));
                    this.label_4.Text = getString_0(107391467);
                    this.label_3.Text = getString_0(107394151);
                }
                else if (identifier == getString_0(107391478))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107391461));
                    this.label_4.Text = getString_0(107391408);
                    this.label_3.Text = getString_0(107394151);
                }
                else if (identifier == getString_0(107391419))
                {
                    // The image getString_0(107391882) is loaded here, in the next branch and in
                    // three later consecutive branches. All of them use label_3
                    // getString_0(107394381) except the last of those three, which uses
                    // getString_0(107392049).
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107391882));
                    this.label_4.Text = getString_0(107391857);
                    this.label_3.Text = getString_0(107394381);
                }
                else if (identifier == getString_0(107391868))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107391882));
                    this.label_4.Text = getString_0(107391819);
                    this.label_3.Text = getString_0(107394381);
                }
                else if (identifier == getString_0(107391830))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107391813));
                    this.label_4.Text = getString_0(107391756);
                    this.label_3.Text = getString_0(107392049);
                }
                else if (identifier == getString_0(107391767))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107391718));
                    this.label_4.Text = getString_0(107391693);
                    this.label_3.Text = getString_0(107392240);
                }
                else if (identifier == getString_0(107391704))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107391718));
                    this.label_4.Text = getString_0(107391655);
                    this.label_3.Text = getString_0(107392240);
                }
                else if (identifier == getString_0(107391122))
                {
                    // Paired with the next branch on the image and the label_3 text
                    // getString_0(107391095).
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107391137));
                    this.label_4.Text = getString_0(107391084);
                    this.label_3.Text = getString_0(107391095);
                }
                else if (identifier == getString_0(107391074))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107391137));
                    this.label_4.Text = getString_0(107391025);
                    this.label_3.Text = getString_0(107391095);
                }
                else if (identifier == getString_0(107391036))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107390987));
                    this.label_4.Text = getString_0(107390998);
                    this.label_3.Text = getString_0(107390977);
                }
                else if (identifier == getString_0(107390932))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107390947));
                    this.label_4.Text = getString_0(107390894);
                    this.label_3.Text = getString_0(107390905);
                }
                else if (identifier == getString_0(107391372))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107391387));
                    this.label_4.Text = getString_0(107391362);
                    this.label_3.Text = getString_0(107392559);
                }
                else if (identifier == getString_0(107391309))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107391324));
                    this.label_4.Text = getString_0(107391271);
                    this.label_3.Text = getString_0(107392487);
                }
                else if (identifier == getString_0(107391250))
                {
                    // This branch and the next set the same label_3 text from
                    // getString_0(107391992) but load different images.
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107391265));
                    this.label_4.Text = getString_0(107391212);
                    this.label_3.Text = getString_0(107391992);
                }
                else if (identifier == getString_0(107391223))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107391174));
                    this.label_4.Text = getString_0(107391153);
                    this.label_3.Text = getString_0(107391992);
                }
                else if (identifier == getString_0(107391164))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107394881));
                    this.label_4.Text = getString_0(107390603);
                    this.label_3.Text = getString_0(107394839);
                }
                else if (identifier == getString_0(107390614))
                {
                    // This branch and the three after it all set label_3 from
                    // getString_0(107393808). The last two of them also share the image
                    // getString_0(107390447).
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107390597));
                    this.label_4.Text = getString_0(107390544);
                    this.label_3.Text = getString_0(107393808);
                }
                else if (identifier == getString_0(107390555))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107390506));
                    this.label_4.Text = getString_0(107390485);
                    this.label_3.Text = getString_0(107393808);
                }
                else if (identifier == getString_0(107390496))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107390447));
                    this.label_4.Text = getString_0(107390458);
                    this.label_3.Text = getString_0(107393808);
                }
                else if (identifier == getString_0(107390437))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107390447));
                    this.label_4.Text = getString_0(107390388);
                    this.label_3.Text = getString_0(107393808);
                }
                else if (identifier == getString_0(107390399))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107390862));
                    this.label_4.Text = getString_0(107390873);
                    this.label_3.Text = getString_0(107394735);
                }
                else if (identifier == getString_0(107390852))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107390803));
                    this.label_4.Text = getString_0(107390810);
                    this.label_3.Text = getString_0(107392240);
                }
                else if (identifier == getString_0(107390789))
                {
                    // Shares the image with the next branch, but the label_3 texts differ:
                    // getString_0(107390694) here and getString_0(107394151) there.
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107390740));
                    this.label_4.Text = getString_0(107390747);
                    this.label_3.Text = getString_0(107390694);
                }
                else if (identifier == getString_0(107390677))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107390740));
                    this.label_4.Text = getString_0(107390692);
                    this.label_3.Text = getString_0(107394151);
                }
                else if (identifier == getString_0(107390639))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107390654));
                    this.label_4.Text = getString_0(107390089);
                    this.label_3.Text = getString_0(107393920);
                }
                else if (identifier == getString_0(107390068))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107390083));
                    this.label_4.Text = getString_0(107390030);
                    this.label_3.Text = getString_0(107390041);
                }
                else if (identifier == getString_0(107389996))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107391882));
                    this.label_4.Text = getString_0(107390011);
                    this.label_3.Text = getString_0(107394381);
                }
                else if (identifier == getString_0(107389958))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107391882));
                    this.label_4.Text = getString_0(107389941);
                    this.label_3.Text = getString_0(107394381);
                }
                else if (identifier == getString_0(107389952))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107391882));
                    this.label_4.Text = getString_0(107389903);
                    this.label_3.Text = getString_0(107392049);
                }
                else if (identifier == getString_0(107389914))
                {
                    // The image getString_0(107389865) is used here, in the next branch and in
                    // three later branches. Each of them sets label_3 from getString_0(107394381),
                    // so only label_4 differs among them.
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107389865));
                    this.label_4.Text = getString_0(107390352);
                    this.label_3.Text = getString_0(107394381);
                }
                else if (identifier == getString_0(107390363))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107389865));
                    this.label_4.Text = getString_0(107390314);
                    this.label_3.Text = getString_0(107394381);
                }
                else if (identifier == getString_0(107390293))
                {
                    // Same image and label_3 text as the next branch and as an earlier branch
                    // loading getString_0(107392529).
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107392529));
                    this.label_4.Text = getString_0(107390308);
                    this.label_3.Text = getString_0(107392487);
                }
                else if (identifier == getString_0(107390255))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107392529));
                    this.label_4.Text = getString_0(107390270);
                    this.label_3.Text = getString_0(107392487);
                }
                else if (identifier == getString_0(107390217))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107390232));
                    this.label_4.Text = getString_0(107390211);
                    this.label_3.Text = getString_0(107390158);
                }
                else if (identifier == getString_0(107390125))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107390140));
                    this.label_4.Text = getString_0(107389595);
                    this.label_3.Text = getString_0(107392675);
                }
                else if (identifier == getString_0(107389542))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107389525));
                    this.label_4.Text = getString_0(107389492);
                    this.label_3.Text = getString_0(107389503);
                }
                else if (identifier == getString_0(107389458))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107389865));
                    this.label_4.Text = getString_0(107389473);
                    this.label_3.Text = getString_0(107394381);
                }
                else if (identifier == getString_0(107389420))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107389865));
                    this.label_4.Text = getString_0(107389435);
                    this.label_3.Text = getString_0(107394381);
                }
                else if (identifier == getString_0(107389382))
                {
                    // The image getString_0(107389365) is loaded again in a later branch, which
                    // sets a different label_3 text, getString_0(107394839).
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107389365));
                    this.label_4.Text = getString_0(107389376);
                    this.label_3.Text = getString_0(107389835);
                }
                else if (identifier == getString_0(107389854))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107389865));
                    this.label_4.Text = getString_0(107389805);
                    this.label_3.Text = getString_0(107394381);
                }
                else if (identifier == getString_0(107389816))
                {
                    // Paired with the next branch on the image and the label_3 text
                    // getString_0(107389713).
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107389767));
                    this.label_4.Text = getString_0(107389734);
                    this.label_3.Text = getString_0(107389713);
                }
                else if (identifier == getString_0(107389684))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107389767));
                    this.label_4.Text = getString_0(107389699);
                    this.label_3.Text = getString_0(107389713);
                }
                else if (identifier == getString_0(107389646))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107389365));
                    this.label_4.Text = getString_0(107389661);
                    this.label_3.Text = getString_0(107394839);
                }
                else if (identifier == getString_0(107389608))
                {
                    // Paired with the next branch on the image and the label_3 text
                    // getString_0(107389041).
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107389623));
                    this.label_4.Text = getString_0(107389062);
                    this.label_3.Text = getString_0(107389041);
                }
                else if (identifier == getString_0(107389060))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107389623));
                    this.label_4.Text = getString_0(107389011);
                    this.label_3.Text = getString_0(107389041);
                }
                else if (identifier == getString_0(107389022))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107388973));
                    this.label_4.Text = getString_0(107388948);
                    this.label_3.Text = getString_0(107394735);
                }
                else if (identifier == getString_0(107388959))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107388910));
                    this.label_4.Text = getString_0(107388921);
                    this.label_3.Text = getString_0(107392487);
                }
                else if (identifier == getString_0(107388900))
                {
                    // This branch and the four after it all load the image getString_0(107388851).
                    // Their label_3 text splits three ways: getString_0(107389341) for the first
                    // two, getString_0(107389204) for the third, and getString_0(107389185) for
                    // the last two.
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107388851));
                    this.label_4.Text = getString_0(107389330);
                    this.label_3.Text = getString_0(107389341);
                }
                else if (identifier == getString_0(107389312))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107388851));
                    this.label_4.Text = getString_0(107389263);
                    this.label_3.Text = getString_0(107389341);
                }
                else if (identifier == getString_0(107389274))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107388851));
                    this.label_4.Text = getString_0(107389225);
                    this.label_3.Text = getString_0(107389204);
                }
                else if (identifier == getString_0(107389191))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107388851));
                    this.label_4.Text = getString_0(107389206);
                    this.label_3.Text = getString_0(107389185);
                }
                else if (identifier == getString_0(107389136))
                {
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107388851));
                    this.label_4.Text = getString_0(107389151);
                    this.label_3.Text = getString_0(107389185);
                }
                else
                {
                    // Reached by any identifier that equals none of the strings above, including a
                    // default left by a failed identifierRequest. Both labels get the same text
                    // that initialized identifier and version, and the picture comes from an
                    // argument used nowhere else in the chain. A branch for a new identifier must
                    // be placed before this else to be reached.
                    this.pictureBox_0.Image = Image.FromFile(getString_0(107389098));
                    this.label_4.Text = getString_0(107397030);
                    this.label_3.Text = getString_0(107397030);
                }
            }
        }
    }
}
