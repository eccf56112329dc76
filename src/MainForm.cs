/*
 * Runs a two-octave on-screen piano that can be played by tapping or dragging, can show which keys
 * make up a chosen chord, and lets the user recolour the keys. The constructor calls Initialize,
 * which loads the saved colours, fills the option sliders, builds 24 PianoKey objects, builds 132
 * chords from 12 roots and 11 chord types, and starts loading one wav file per key. The mouse
 * handlers set each key's Pushed, Check and LastState flags. Render repaints every key into one
 * shared off-screen bitmap that PianoBox shows, and PlayKeySound or PlayCheckedKeySound play the
 * matching sounds. Keys, sounds and chords are joined by one string: a PianoKeyName name followed
 * by an Octave name, such as CsharpOne.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.Media;
using System.Reflection;

using ChordManagerMobile.Helper;

namespace ChordManagerMobile
{
    /// <summary>
    /// MainForm クラスの概要の説明です。
    /// </summary>
    public class MainForm : System.Windows.Forms.Form
    {
        #region 変数定義
        #region static変数
        //
        // 鍵盤表示サイズに関する変数定義。
        //
        private static int x;                       //横位置
        private static int y;                       //縦位置
        /// <summary>
        /// Together with keyBorder this sets the white-key pitch: each white key starts (keyWidth +
        /// keyBorder) pixels after the one before it, which is 29 with the values the constructor
        /// passes.
        /// </summary>
        private static int keyWidth;                //鍵盤横の幅
        /// <summary>
        /// Inner height of a white key, not counting the border; the bitmap and PianoBox are made
        /// keyHeight + 2 * keyBorder tall, which is 126 with the constructor's values.
        /// </summary>
        private static int keyHeight;               //鍵盤縦の幅
        /// <summary>
        /// Used both as the outline pen width in PianoKey.Render and as the spacing between white
        /// keys, so changing it moves every key as well as thickening the outlines.
        /// </summary>
        private static int keyBorder;               //鍵盤の枠の幅

        //
        // 黒鍵に関しての変数定義。
        //
        private static int bkeyWidth;               //黒鍵の幅
        /// <summary>
        /// Black keys are drawn from y = 0 like the white keys, so this height decides how far down
        /// they cover the white keys and how far down a touch selects the black key.
        /// </summary>
        private static int bkeyHeight;              //黒鍵の高さ

        //
        // コード作成に関する定義
        //
        private static String chordMode = "";        //マスターキーに設定するコードの種類を決めるための変数

        //鍵盤の色
        private static Color whiteColor;            //白鍵の色
        /// <summary>
        /// blackColor and whiteColor are copied into each PianoKey when KeyInitilize builds it, so
        /// a change reaches the keys only after a rebuild. checkColor and pushColor are read from
        /// these statics on every PianoKey.Render, so a change shows on the next repaint.
        /// </summary>
        private static Color blackColor;            //黒鍵の色
        private static Color checkColor;            //選択鍵盤の色
        private static Color pushColor;             //押された鍵盤の色

        //ダイアログで変える一時的な色
        private static Color tempblackColor;        //黒鍵の色
        /// <summary>
        /// The colours being edited on the options tab. ColorChanged rebuilds all four from the
        /// sliders, and only btn_Ok_Click copies them into the live colours above.
        /// </summary>
        private static Color tempwhiteColor;        //白鍵の色
        private static Color tempcheckColor;        //選択した鍵盤の色
        private static Color temppushColor;         //押された鍵盤の色

        /// <summary>
        /// GraphicsとImageを保持する変数・・・keyを描くのに使う。
        /// </summary>

        //画像を描くためのGraphics
        private static Graphics gd;                 //仮想画面

        //ピアノ盤仮バッファ
        private static Image pianoImage;

        //ダミー用SやundPlayer.
        private static SoundPlayer dummyPlayer;
        #endregion static変数

        #region メインフォーム関係変数

        // オブジェクト変数
        private System.Windows.Forms.MainMenu MainMenu;
        private System.Windows.Forms.MenuItem MainMenu_Program;
        private System.Windows.Forms.MenuItem MainMenu_Exit;
        private System.Windows.Forms.TabControl MainTab;
        private System.Windows.Forms.TabPage MainTab_Main;
        private System.Windows.Forms.TabPage MainTab_Option;
        /// <summary>
        /// Shows pianoImage; its size is set to the bitmap size in the constructor, so the mouse
        /// coordinates it reports line up with the pixel coordinates that PianoKey.CheckMouse
        /// tests.
        /// </summary>
        private System.Windows.Forms.PictureBox PianoBox;
        private System.Windows.Forms.TextBox LogText;
        private System.Windows.Forms.Button btn_Clear;
        private System.Windows.Forms.Button btn_Play;
        /// <summary>
        /// Selects how taps on the keyboard behave: unchecked, a tap plays the key at once;
        /// checked, a tap toggles the key's chord mark, and btn_Play sounds all marked keys
        /// together.
        /// </summary>
        private System.Windows.Forms.CheckBox chkBox_Multi;
        private System.Windows.Forms.MenuItem MainMenu_Version;
        private Button btn_As;
        private Button btn_Gs;
        private Button btn_Fs;
        private Button btn_Ds;
        private Button btn_Cs;
        private Button btn_D;
        private Button btn_E;
        private Button btn_F;
        private Button btn_G;
        private Button btn_A;
        private Button btn_B;
        private Button btn_C;
        /// <summary>
        /// The ten chord-type boxes act as one exclusive group through their CheckStateChanged
        /// handlers; the checked one decides the suffix in chordMode.
        /// </summary>
        private CheckBox chkBox_add9;
        private CheckBox chkBox_aug;
        private CheckBox chkBox_sus4;
        private CheckBox chkBox_dim;
        private CheckBox chkBox_minor7b5;
        private CheckBox chkBox_minor;
        private CheckBox chkBox_M7;
        private CheckBox chkBox_minor7;
        private CheckBox chkBox_6;
        private CheckBox chkBox_7;
        private System.Windows.Forms.MenuItem MainMenu_Option;
        /// <summary>
        /// Twelve sliders, three per colour, each set to run from 0 to 255 so their values can go
        /// straight into Color.FromArgb.
        /// </summary>
        private System.Windows.Forms.TrackBar trb_BlackR;
        private System.Windows.Forms.TrackBar trb_PushB;
        private System.Windows.Forms.TrackBar trb_PushG;
        private System.Windows.Forms.TrackBar trb_PushR;
        private System.Windows.Forms.TrackBar trb_CheckB;
        private System.Windows.Forms.TrackBar trb_CheckG;
        private System.Windows.Forms.TrackBar trb_CheckR;
        private System.Windows.Forms.TrackBar trb_WhiteB;
        private System.Windows.Forms.TrackBar trb_WhiteG;
        private System.Windows.Forms.TrackBar trb_WhiteR;
        private System.Windows.Forms.TrackBar trb_BlackB;
        private System.Windows.Forms.TrackBar trb_BlackG;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label_Black;
        private Label label_Check;
        private Label label_Push;
        private Label label_White;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label5;
        private Label label6;
        private Label label7;
        private Button btn_Cancel;
        private Button btn_Ok;
        /// <summary>
        /// Colour previews on the options tab; ColorChanged repaints them live, and OptionReset
        /// sets them back to the committed colours.
        /// </summary>
        private PictureBox picture_Push;
        private PictureBox picture_Check;
        private PictureBox picture_White;
        private PictureBox picture_Black;
        private Button btn_Default;
        #endregion メインフォーム関係変数

        #region 汎用変数

        //楽音化したときのファイルのカウント
        private static int soundCount = 0;

        /// <summary>
        /// ピアノ鍵盤情報を保持するリスト
        /// </summary>
        private static List<PianoKey> pianokeyList = new List<PianoKey>();

        /// <summary>
        /// 鍵盤名+オクターブ名のキーで、楽音情報をもつDictionary
        /// </summary>
        private static Dictionary<string, SoundPlayer> soundPlayerList = new Dictionary<string, SoundPlayer>();

        /// <summary>
        /// コード名の情報を持つリスト
        /// </summary>
        private static Dictionary<string, Chord> chordList = new Dictionary<string, Chord>();

        /// <summary>
        /// コード作成に使う鍵盤と音階の関係を定義
        /// </summary>
        List<string> keyNumberList = new List<string>();
        /// <summary>
        /// Parallel to keyNumberList: index i holds the display name of the note i semitones above
        /// the first C. Both lists must keep the same order and have 24 entries, because ChordAdd
        /// indexes them with the same numbers, up to 22.
        /// </summary>
        List<string> keyNameList = new List<string>();

        #endregion 汎用変数

        /// <summary>
        /// 必要な変数として
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion 変数定義

        #region コード分析共通関数

        /// <summary>
        /// ピアノ盤で使用するパーツの初期化
        /// </summary>
        /// <param name="setX">ピアノ盤の表示横位置</param>
        /// <param name="setY">ピアノ盤の表示縦位置</param>
        /// <param name="setKeyWidht">鍵盤の横幅（枠をのぞく）</param>
        /// <param name="setKeyHeight">鍵盤の縦幅（枠を除く）</param>
        /// <param name="setbKeyWidht">黒鍵の横幅</param>
        /// <param name="setbKeyHeight">黒鍵の縦幅</param>
        /// <param name="setkeyBorder">鍵盤の枠の太さ</param>
        public void Initialize(int setX, int setY, int setkeyBorder, int setKeyWidht, int setKeyHeight, int setbKeyWidht, int setbKeyHeight)
        {
            //
            // 初期化
            //
            pianokeyList.Clear();

            //
            // 値のセット
            //
            x = setX;
            y = setY;
            // The constructor passes (0, 0, 1, 28, 124, 16, 76). The border is the third argument
            // and comes before the sizes, so keyBorder is 1, keyWidth 28, keyHeight 124, bkeyWidth
            // 16 and bkeyHeight 76.
            keyWidth = setKeyWidht;
            keyHeight = setKeyHeight;
            bkeyWidth = setbKeyWidht;
            bkeyHeight = setbKeyHeight;
            keyBorder = setkeyBorder;

            //
            // 仮想パッファパーツの用意。
            //
            pianoImage = new Bitmap(keyWidth * 14 + keyBorder * 15, keyHeight + keyBorder * 2);
            // Every PianoKey.Render draws through this one Graphics, so it is tied to this bitmap.
            // Replacing pianoImage without making a new gd would leave the keys drawing into the
            // old bitmap.
            gd = Graphics.FromImage(pianoImage);

            //
            // 楽器リストの初期化
            //
            soundPlayerList.Add(PianoKeyName.C.ToString() + Octave.One.ToString(), new System.Media.SoundPlayer());
            // Each key is the enum names joined, for example Csharp plus One gives "CsharpOne".
            // LoadSound uses the same key as the wav file name, and PlayKeySound rebuilds it from
            // a PianoKey, so all 24 (12 names × 2 octaves) must exist. Dictionary.Add throws
            // ArgumentException on a key that is already present, so Initialize cannot run again
            // while this static dictionary still holds entries.
            soundPlayerList.Add(PianoKeyName.Csharp.ToString() + Octave.One.ToString(), new System.Media.SoundPlayer());
            soundPlayerList.Add(PianoKeyName.D.ToString() + Octave.One.ToString(), new System.Media.SoundPlayer());
            soundPlayerList.Add(PianoKeyName.Dsharp.ToString() + Octave.One.ToString(), new System.Media.SoundPlayer());
            soundPlayerList.Add(PianoKeyName.E.ToString() + Octave.One.ToString(), new System.Media.SoundPlayer());
            soundPlayerList.Add(PianoKeyName.F.ToString() + Octave.One.ToString(), new System.Media.SoundPlayer());
            soundPlayerList.Add(PianoKeyName.Fsharp.ToString() + Octave.One.ToString(), new System.Media.SoundPlayer());
            soundPlayerList.Add(PianoKeyName.G.ToString() + Octave.One.ToString(), new System.Media.SoundPlayer());
            soundPlayerList.Add(PianoKeyName.Gsharp.ToString() + Octave.One.ToString(), new System.Media.SoundPlayer());
            soundPlayerList.Add(PianoKeyName.A.ToString() + Octave.One.ToString(), new System.Media.SoundPlayer());
            soundPlayerList.Add(PianoKeyName.Asharp.ToString() + Octave.One.ToString(), new System.Media.SoundPlayer());
            soundPlayerList.Add(PianoKeyName.B.ToString() + Octave.One.ToString(), new System.Media.SoundPlayer());

            // Second octave, with the same twelve names and "Two" appended, matching the
            // Octave.Two keys built in KeyInitilize.
            soundPlayerList.Add(PianoKeyName.C.ToString() + Octave.Two.ToString(), new System.Media.SoundPlayer());
            soundPlayerList.Add(PianoKeyName.Csharp.ToString() + Octave.Two.ToString(), new System.Media.SoundPlayer());
            soundPlayerList.Add(PianoKeyName.D.ToString() + Octave.Two.ToString(), new System.Media.SoundPlayer());
            soundPlayerList.Add(PianoKeyName.Dsharp.ToString() + Octave.Two.ToString(), new System.Media.SoundPlayer());
            soundPlayerList.Add(PianoKeyName.E.ToString() + Octave.Two.ToString(), new System.Media.SoundPlayer());
            soundPlayerList.Add(PianoKeyName.F.ToString() + Octave.Two.ToString(), new System.Media.SoundPlayer());
            soundPlayerList.Add(PianoKeyName.Fsharp.ToString() + Octave.Two.ToString(), new System.Media.SoundPlayer());
            soundPlayerList.Add(PianoKeyName.G.ToString() + Octave.Two.ToString(), new System.Media.SoundPlayer());
            soundPlayerList.Add(PianoKeyName.Gsharp.ToString() + Octave.Two.ToString(), new System.Media.SoundPlayer());
            soundPlayerList.Add(PianoKeyName.A.ToString() + Octave.Two.ToString(), new System.Media.SoundPlayer());
            soundPlayerList.Add(PianoKeyName.Asharp.ToString() + Octave.Two.ToString(), new System.Media.SoundPlayer());
            soundPlayerList.Add(PianoKeyName.B.ToString() + Octave.Two.ToString(), new System.Media.SoundPlayer());

            //
            // ダミー楽器
            //
            dummyPlayer = new System.Media.SoundPlayer();

            

            //
            // 各パーツの初期化
            //
            OptionInitialize();
            // Order matters here. OptionInitialize must come first, because OptionReset copies the
            // loaded colours into the sliders (which fires ColorChanged and fills the temp
            // colours), and KeyInitilize stores blackColor and whiteColor in each key.
            // ChordInitialize needs nothing from the keys, but ChordCheck later needs both.
            OptionReset();
            KeyInitilize();
            ChordInitialize();
            // Loading starts last; each completion calls Invoke, which relies on the window handle
            // that the constructor creates with CreateHandle before calling Initialize.
            LoadSound();
        }

        /// <summary>
        /// 環境設定ファイルから鍵盤の色を読み込む
        /// </summary>
        public void OptionInitialize()
        {
            // The list is read by position: 0 black, 1 white, 2 checked, 3 pushed. This matches
            // the argument order given to FileHelper.SaveConfig in btn_Ok_Click. A list with fewer
            // than four items makes these indexers throw ArgumentOutOfRangeException.
            List<Color> colorList = FileHelper.LoadConfig();
            blackColor = colorList[0];
            whiteColor = colorList[1];
            checkColor = colorList[2];
            pushColor = colorList[3];
        }

        /// <summary>
        /// ピアノの鍵盤を作る
        /// </summary>
        public void KeyInitilize()
        {
            //鍵盤の状況をリストに整理
            pianokeyList.Clear();

            //黒鍵
            pianokeyList.Add(new PianoKey((keyWidth + keyBorder) * (2 - 1) - (bkeyWidth + keyBorder * 2) / 2, 0, bkeyWidth, bkeyHeight, keyBorder, PianoKeyName.Csharp, Octave.One, blackColor));
            pianokeyList.Add(new PianoKey((keyWidth + keyBorder) * (3 - 1) - (bkeyWidth + keyBorder * 2) / 2, 0, bkeyWidth, bkeyHeight, keyBorder, PianoKeyName.Dsharp, Octave.One, blackColor));
            pianokeyList.Add(new PianoKey((keyWidth + keyBorder) * (5 - 1) - (bkeyWidth + keyBorder * 2) / 2, 0, bkeyWidth, bkeyHeight, keyBorder, PianoKeyName.Fsharp, Octave.One, blackColor));
            pianokeyList.Add(new PianoKey((keyWidth + keyBorder) * (6 - 1) - (bkeyWidth + keyBorder * 2) / 2, 0, bkeyWidth, bkeyHeight, keyBorder, PianoKeyName.Gsharp, Octave.One, blackColor));
            pianokeyList.Add(new PianoKey((keyWidth + keyBorder) * (7 - 1) - (bkeyWidth + keyBorder * 2) / 2, 0, bkeyWidth, bkeyHeight, keyBorder, PianoKeyName.Asharp, Octave.One, blackColor));

            // The second octave repeats the pattern seven white keys later (n = 9, 10, 12, 13,
            // 14). For example, F sharp Two sits at 29 * 11 - 9 = 310.
            pianokeyList.Add(new PianoKey((keyWidth + keyBorder) * (9 - 1) - (bkeyWidth + keyBorder * 2) / 2, 0, bkeyWidth, bkeyHeight, keyBorder, PianoKeyName.Csharp, Octave.Two, blackColor));
            pianokeyList.Add(new PianoKey((keyWidth + keyBorder) * (10 - 1) - (bkeyWidth + keyBorder * 2) / 2, 0, bkeyWidth, bkeyHeight, keyBorder, PianoKeyName.Dsharp, Octave.Two, blackColor));
            pianokeyList.Add(new PianoKey((keyWidth + keyBorder) * (12 - 1) - (bkeyWidth + keyBorder * 2) / 2, 0, bkeyWidth, bkeyHeight, keyBorder, PianoKeyName.Fsharp, Octave.Two, blackColor));
            pianokeyList.Add(new PianoKey((keyWidth + keyBorder) * (13 - 1) - (bkeyWidth + keyBorder * 2) / 2, 0, bkeyWidth, bkeyHeight, keyBorder, PianoKeyName.Gsharp, Octave.Two, blackColor));
            pianokeyList.Add(new PianoKey((keyWidth + keyBorder) * (14 - 1) - (bkeyWidth + keyBorder * 2) / 2, 0, bkeyWidth, bkeyHeight, keyBorder, PianoKeyName.Asharp, Octave.Two, blackColor));

            //白鍵
            pianokeyList.Add(new PianoKey((keyWidth + keyBorder) * (1 - 1), 0, keyWidth, keyHeight, keyBorder, PianoKeyName.C, Octave.One, whiteColor));
            pianokeyList.Add(new PianoKey((keyWidth + keyBorder) * (2 - 1), 0, keyWidth, keyHeight, keyBorder, PianoKeyName.D, Octave.One, whiteColor));
            pianokeyList.Add(new PianoKey((keyWidth + keyBorder) * (3 - 1), 0, keyWidth, keyHeight, keyBorder, PianoKeyName.E, Octave.One, whiteColor));
            pianokeyList.Add(new PianoKey((keyWidth + keyBorder) * (4 - 1), 0, keyWidth, keyHeight, keyBorder, PianoKeyName.F, Octave.One, whiteColor));
            pianokeyList.Add(new PianoKey((keyWidth + keyBorder) * (5 - 1), 0, keyWidth, keyHeight, keyBorder, PianoKeyName.G, Octave.One, whiteColor));
            pianokeyList.Add(new PianoKey((keyWidth + keyBorder) * (6 - 1), 0, keyWidth, keyHeight, keyBorder, PianoKeyName.A, Octave.One, whiteColor));
            pianokeyList.Add(new PianoKey((keyWidth + keyBorder) * (7 - 1), 0, keyWidth, keyHeight, keyBorder, PianoKeyName.B, Octave.One, whiteColor));

            pianokeyList.Add(new PianoKey((keyWidth + keyBorder) * (8 - 1), 0, keyWidth, keyHeight, keyBorder, PianoKeyName.C, Octave.Two, whiteColor));
            pianokeyList.Add(new PianoKey((keyWidth + keyBorder) * (9 - 1), 0, keyWidth, keyHeight, keyBorder, PianoKeyName.D, Octave.Two, whiteColor));
            pianokeyList.Add(new PianoKey((keyWidth + keyBorder) * (10 - 1), 0, keyWidth, keyHeight, keyBorder, PianoKeyName.E, Octave.Two, whiteColor));
            pianokeyList.Add(new PianoKey((keyWidth + keyBorder) * (11 - 1), 0, keyWidth, keyHeight, keyBorder, PianoKeyName.F, Octave.Two, whiteColor));
            pianokeyList.Add(new PianoKey((keyWidth + keyBorder) * (12 - 1), 0, keyWidth, keyHeight, keyBorder, PianoKeyName.G, Octave.Two, whiteColor));
            pianokeyList.Add(new PianoKey((keyWidth + keyBorder) * (13 - 1), 0, keyWidth, keyHeight, keyBorder, PianoKeyName.A, Octave.Two, whiteColor));
            pianokeyList.Add(new PianoKey((keyWidth + keyBorder) * (14 - 1), 0, keyWidth, keyHeight, keyBorder, PianoKeyName.B, Octave.Two, whiteColor));

        }

        /// <summary>
        /// 指定コードを分析して、どの鍵盤を押せばいいかを表示する
        /// </summary>
        public void ChordInitialize()
        {
            //
            // まずは、コード作りに必要な情報リスト作り
            //
            keyNumberList.Add("COne");
            // Index i is the key i semitones above the first C, spelled exactly like the
            // soundPlayerList keys and like PianoKey name plus octave. ChordCheck compares against
            // these strings, so they must match the enum names letter for letter.
            keyNumberList.Add("CsharpOne");
            keyNumberList.Add("DOne");
            keyNumberList.Add("DsharpOne");
            keyNumberList.Add("EOne");
            keyNumberList.Add("FOne");
            keyNumberList.Add("FsharpOne");
            keyNumberList.Add("GOne");
            keyNumberList.Add("GsharpOne");
            keyNumberList.Add("AOne");
            keyNumberList.Add("AsharpOne");
            keyNumberList.Add("BOne");

            // A second octave is needed because ChordAdd adds up to 11 semitones to a root index
            // of up to 11. The highest index used is 22 (B plus 11, AsharpTwo), so notes above the
            // root octave come from this half.
            keyNumberList.Add("CTwo");
            keyNumberList.Add("CsharpTwo");
            keyNumberList.Add("DTwo");
            keyNumberList.Add("DsharpTwo");
            keyNumberList.Add("ETwo");
            keyNumberList.Add("FTwo");
            keyNumberList.Add("FsharpTwo");
            keyNumberList.Add("GTwo");
            keyNumberList.Add("GsharpTwo");
            keyNumberList.Add("ATwo");
            keyNumberList.Add("AsharpTwo");
            keyNumberList.Add("BTwo");

            // Display names use sharps only. The root buttons are captioned with flats (Db, Eb,
            // Gb, Ab, Bb) but send the sharp spelling, so captions and these names describe the
            // same keys.
            keyNameList.Add("C");
            keyNameList.Add("C#");
            keyNameList.Add("D");
            keyNameList.Add("D#");
            keyNameList.Add("E");
            keyNameList.Add("F");
            keyNameList.Add("F#");
            keyNameList.Add("G");
            keyNameList.Add("G#");
            keyNameList.Add("A");
            keyNameList.Add("A#");
            keyNameList.Add("B");

            keyNameList.Add("C");
            keyNameList.Add("C#");
            keyNameList.Add("D");
            keyNameList.Add("D#");
            keyNameList.Add("E");
            keyNameList.Add("F");
            keyNameList.Add("F#");
            keyNameList.Add("G");
            keyNameList.Add("G#");
            keyNameList.Add("A");
            keyNameList.Add("A#");
            keyNameList.Add("B");

            //
            // コードリストつくり
            //
            ChordAdd("C");
            // Twelve roots times the eleven entries ChordAdd makes gives 132 chordList entries.
            // They go into a static dictionary with Add, so repeating this while the entries
            // remain throws on the first duplicate name.
            ChordAdd("C#");
            ChordAdd("D");
            ChordAdd("D#");
            ChordAdd("E");
            ChordAdd("F");
            ChordAdd("F#");
            ChordAdd("G");
            ChordAdd("G#");
            ChordAdd("A");
            ChordAdd("A#");
            ChordAdd("B");
        }

        /// <summary>
        /// 指定した音階を元に各コードを作る処理
        /// </summary>
        /// <param name="masterKey">指定音階</param>
        public void ChordAdd(string masterKey)
        {                                          
            #region 作成可能なコードを取り出すため必要な処理

            //
            // コードつくりに鍵となる音階と、その音階と相対的にどの鍵盤を指せばいいかを回収するためのIndex
            //
            int indexNumber = 0;
            
            //
            // とりあえず、アルファベットからコードを元に作るべき音階を割り出す
            //
            if (masterKey == "C") indexNumber = 0;
            else if (masterKey == "C#") indexNumber = 1;
            else if (masterKey == "D") indexNumber = 2;
            else if (masterKey == "D#") indexNumber = 3;
            else if (masterKey == "E") indexNumber = 4;
            else if (masterKey == "F") indexNumber = 5;
            else if (masterKey == "F#") indexNumber = 6;
            else if (masterKey == "G") indexNumber = 7;
            else if (masterKey == "G#") indexNumber = 8;
            else if (masterKey == "A") indexNumber = 9;
            else if (masterKey == "A#") indexNumber = 10;
            else if (masterKey == "B") indexNumber = 11;

            #endregion 作成可能なコードを取り出すため必要な処理
            
            //
            // メジャーコード（〜add9）
            //
            
            //
            // 基本
            //
            chordList.Add(masterKey,
                new Chord(
                    masterKey +
                    " (" +
                    keyNameList[indexNumber] + " " +
                    keyNameList[indexNumber + 4] + " " +
                    keyNameList[indexNumber + 7] +
                    ")",
                    masterKey,
                    keyNumberList[indexNumber],
                    keyNumberList[indexNumber + 4],
                    keyNumberList[indexNumber + 7]
                    )
                );

            //
            // 基本系7個
            //
            chordList.Add(masterKey + "7",
                new Chord(
                    masterKey +
                    "7 (" +
                    keyNameList[indexNumber] + " " +
                    keyNameList[indexNumber + 4] + " " +
                    keyNameList[indexNumber + 7] + " " +
                    keyNameList[indexNumber + 10] +
                    ")",
                    masterKey + "セブンス",
                    keyNumberList[indexNumber],
                    keyNumberList[indexNumber + 4],
                    keyNumberList[indexNumber + 7],
                    keyNumberList[indexNumber + 10]
                    )
                );
            // Every entry in ChordAdd follows one pattern. indexNumber is the root's semitone (C =
            // 0 up to B = 11; any other string leaves it 0, so the notes are C-rooted under the
            // given name). Each offset is an interval in semitones, and the same offsets index
            // keyNameList for the caption and keyNumberList for the keys to mark. M7 uses +11: for
            // B this is index 22, AsharpTwo.
            chordList.Add(masterKey + "M7",
                new Chord(
                    masterKey +
                    "M7 (" +
                    keyNameList[indexNumber] + " " +
                    keyNameList[indexNumber + 4] + " " +
                    keyNameList[indexNumber + 7] + " " +
                    keyNameList[indexNumber + 11]  +
                    ")",
                    masterKey + "メジャーセブン ",
                    keyNumberList[indexNumber],
                    keyNumberList[indexNumber + 4],
                    keyNumberList[indexNumber + 7],
                    keyNumberList[indexNumber + 11]
                    )
                ); 
            // The 6 entry uses +9, so C6 is 0, 4, 7, 9, giving C E G A. The 7 entry above uses +10
            // instead: D7 is 2, 6, 9, 12, giving D F# A C, with the C taken from octave Two.
            chordList.Add(masterKey + "6",
                new Chord(
                    masterKey +
                    "6 (" +
                    keyNameList[indexNumber] + " " +
                    keyNameList[indexNumber + 4] + " " +
                    keyNameList[indexNumber + 7] +  " " +
                    keyNameList[indexNumber + 9] +
                    ")",
                    masterKey + "シックスス",
                    keyNumberList[indexNumber],
                    keyNumberList[indexNumber + 4],
                    keyNumberList[indexNumber + 7],
                    keyNumberList[indexNumber + 9]
                    )
                );            
            // sus4 uses +5 in place of +4. G sus4 is 7, 12, 14, which marks GOne, CTwo and DTwo,
            // so the chord crosses into the second octave.
            chordList.Add(masterKey + "sus4",
                new Chord(
                    masterKey +
                    "sus4 (" +
                    keyNameList[indexNumber] + " " +
                    keyNameList[indexNumber + 5] + " " +
                    keyNameList[indexNumber + 7] +
                    ")",
                    masterKey + "サスフォー",
                    keyNumberList[indexNumber],
                    keyNumberList[indexNumber + 5],
                    keyNumberList[indexNumber + 7]
                    )
                );
            // add9 uses +2 rather than +14, so the added note sits inside the root's octave: C
            // add9 marks COne, DOne, EOne and GOne, and the caption lists it second.
            chordList.Add(masterKey + "add9",
                new Chord(
                    masterKey +
                    "add9 (" +
                    keyNameList[indexNumber] + " " +
                    keyNameList[indexNumber + 2] + " " +
                    keyNameList[indexNumber + 4] + " " +
                    keyNameList[indexNumber + 7] +
                    ")",
                    masterKey + "アドナインス",
                    keyNumberList[indexNumber],
                    keyNumberList[indexNumber + 2],
                    keyNumberList[indexNumber + 4],
                    keyNumberList[indexNumber + 7]
                    )
                );
            
            //
            // マイナーコード(〜aug）
            //
            chordList.Add(masterKey + "minor",
                new Chord(
                    masterKey +
                    "m (" +
                    keyNameList[indexNumber] + " " +
                    keyNameList[indexNumber + 3] + " " +
                    keyNameList[indexNumber + 7] + ")",
                    masterKey + "マイナー",
                    keyNumberList[indexNumber],
                    keyNumberList[indexNumber + 3],
                    keyNumberList[indexNumber + 7]
                    )
                );
            // The minor entries are keyed "minor", "minor7" and "minor7b5", while their captions
            // say m. Only the keys must match the chordMode strings set by the checkboxes. For
            // example, A m7 is 9, 12, 16, 19, giving A C E G.
            chordList.Add(masterKey + "minor7",
                new Chord(
                    masterKey +
                    "m7 (" +
                    keyNameList[indexNumber] + " " +
                    keyNameList[indexNumber + 3] + " " +
                    keyNameList[indexNumber + 7] + " " +
                    keyNameList[indexNumber + 10] + ")",
                    masterKey + "マイナーセブン",
                    keyNumberList[indexNumber],
                    keyNumberList[indexNumber + 3],
                    keyNumberList[indexNumber + 7],
                    keyNumberList[indexNumber + 10]
                    )
                );
            // m7b5 lowers the fifth to +6. B m7b5 is 11, 14, 17, 21, giving B D F A across both
            // octaves.
            chordList.Add(masterKey + "minor7b5",
                new Chord(
                    masterKey +
                    "m7b5 (" +
                    keyNameList[indexNumber] + " " +
                    keyNameList[indexNumber + 3] + " " +
                    keyNameList[indexNumber + 6] + " " +
                    keyNameList[indexNumber + 10] + ")",
                    masterKey + "マイナーセブンフラットファイブ",
                    keyNumberList[indexNumber],
                    keyNumberList[indexNumber + 3],
                    keyNumberList[indexNumber + 6],
                    keyNumberList[indexNumber + 10]
                    )
                );
            // dim stacks +3, +6 and +9. E dim is 4, 7, 10, 13, giving E G A# C#, with the last
            // note in octave Two.
            chordList.Add(masterKey + "dim",
                new Chord(
                    masterKey +
                    "dim (" +
                    keyNameList[indexNumber] + " " +
                    keyNameList[indexNumber + 3] + " " +
                    keyNameList[indexNumber + 6] + " " +
                    keyNameList[indexNumber + 9] + ")",
                    masterKey + "ディミニッシュ",
                    keyNumberList[indexNumber],
                    keyNumberList[indexNumber + 3],
                    keyNumberList[indexNumber + 6],
                    keyNumberList[indexNumber + 9]
                    )
                );
            // aug raises the fifth to +8. With the largest root index of 11, this reaches at most
            // 19, well inside the 24 entries.
            chordList.Add(masterKey + "aug",
                new Chord(
                    masterKey +
                    "aug (" +
                    keyNameList[indexNumber] + " " +
                    keyNameList[indexNumber + 4] + " " +
                    keyNameList[indexNumber + 8] + ")",
                    masterKey + "オーギュメント",
                    keyNumberList[indexNumber],
                    keyNumberList[indexNumber + 4],
                    keyNumberList[indexNumber + 8]
                    )
                );
        }

        /// <summary>
        /// コードチェック
        /// </summary>
        /// <param name="chordName">指定コード名</param>
        public void ChordCheck(string chordName)
        {
            //
            //前のチェックを消す
            //
            PianoKeyClear();

            //
            // DictionaryのEntryの指定
            // 
            chkBox_Multi.Checked = true;
            // Turning chkBox_Multi on just before this line fires chkBox_Changed when the box was
            // off, which clears and repaints the keys. That has to happen before the marks are set
            // below, or they would be wiped. It also leaves the keyboard in mark mode, so btn_Play
            // sounds the chord. A name missing from chordList makes this indexer throw
            // KeyNotFoundException.
            this.LogText.Text = chordList[chordName].Description1 + "\r\n" + chordList[chordName].Description2;

            //
            // 音を作ってある鍵盤を検索して、合致すればチェック印をつける
            //                
            List<string> keyList = chordList[chordName].KeyList;
            // Each of the 24 keys is compared with each of the chord's three or four key names, so
            // every key whose name matches is marked, whether black or white.
            foreach (PianoKey pianoKey in pianokeyList)
            {
                foreach (string keyName in keyList)
                {
                    // This builds the same string as the soundPlayerList keys (for example
                    // "Fsharp" + "One"), which is why the chord key names were written in that
                    // spelling.
                    if (pianoKey.Name.ToString() + pianoKey.Octave.ToString() == keyName)
                    {
                        pianoKey.Check = true;
                    }
                }
            }

            // Repaints once after all marks are set, so the whole chord appears in checkColor at
            // the same time.
            Render();
        }

        #endregion コード分析部分
        
        /// <summary>
        /// 楽音をロードする
        /// </summary>
        public void LoadSound()
        {
            // All 24 key players get the same completion handler and start loading at once;
            // SoundLoadCompleteOnThread counts their completions in arrival order.
            foreach (KeyValuePair<string, SoundPlayer> soundData in soundPlayerList)
            {
                SoundPlayer player = soundData.Value;
                player.LoadCompleted += new AsyncCompletedEventHandler(this.SoundLoadComplete);
                // The path is the folder of the running assembly, then a Sound subfolder, then the
                // dictionary key plus ".wav", for example Sound\CsharpOne.wav.
                player.SoundLocation = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Sound", soundData.Key + ".wav");
                // LoadAsync returns at once; LoadCompleted is raised later, and the handler cannot
                // assume it runs on the UI thread.
                player.LoadAsync();
            }

            // dummy.wav is loaded the same way and also reports to SoundLoadComplete, which makes
            // 25 completions in all.
            dummyPlayer.SoundLocation = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Sound", "dummy.wav");
            dummyPlayer.LoadCompleted += new AsyncCompletedEventHandler(this.SoundLoadComplete);
            dummyPlayer.LoadAsync();
            
        }

        /// <summary>
        /// 楽音ロード完了の印
        /// </summary>
        /// <param name="sender">なんかお決まりの引数</param>
        /// <param name="e">なんかお決まりの引数</param>
        public void SoundLoadComplete(object sender, AsyncCompletedEventArgs e)
        {
            // Invoke runs the progress update on the UI thread and waits for it to finish, because
            // LogText may only be touched from there. The event's Error and Cancelled values are
            // not read, so a failed load counts the same as a successful one.
            Invoke(new MainForm.UIThreadDelegate(this.SoundLoadCompleteOnThread));
        }

        
        /// <summary>
        /// 楽音ロード完了指定スレッド
        /// </summary>
        public void SoundLoadCompleteOnThread()
        {
            // soundCount is static and never reset. The first 24 completions raise it from 1 to
            // 24, and the 25th finds it at 24 and prints the finished message.
            if (soundCount >= 24)
            {
                LogText.Text = "ロード完了！";
            }
            else
            {
                soundCount++;
                // Progress is measured against the 25 loads using integer division: after 12
                // completions 12 * 100 / 25 = 48, and after 24 it shows 96 before the last one
                // switches to the finished message.
                LogText.Text = "ピアノ音のロード中：" + (soundCount * 100 / 25).ToString() + "%";
            }
        }

        /// <summary>
        /// ピアノ盤の描画
        /// </summary>
        public void Render()
        {
            // White keys (indexes 10 to 23) are painted first. Black keys are painted afterwards
            // so they cover the white keys' upper parts. This depends on the fixed order
            // KeyInitilize builds and needs all 24 keys present.
            pianokeyList[10].Render();
            pianokeyList[11].Render();
            pianokeyList[12].Render();
            pianokeyList[13].Render();
            pianokeyList[14].Render();
            pianokeyList[15].Render();
            pianokeyList[16].Render();
            pianokeyList[17].Render();
            pianokeyList[18].Render();
            pianokeyList[19].Render();
            pianokeyList[20].Render();
            pianokeyList[21].Render();
            pianokeyList[22].Render();
            pianokeyList[23].Render();

            
            // Black keys go last, so their fills overwrite the white keys wherever they overlap.
            pianokeyList[0].Render();
            pianokeyList[1].Render();
            pianokeyList[2].Render();
            pianokeyList[3].Render();
            pianokeyList[4].Render();
            pianokeyList[5].Render();
            pianokeyList[6].Render();
            pianokeyList[7].Render();
            pianokeyList[8].Render();
            pianokeyList[9].Render();

            // Assigning the same bitmap again is what tells the PictureBox to show the newly drawn
            // pixels.
            this.PianoBox.Image = pianoImage;
        }

        /// <summary>
        /// 鍵盤の状態を戻す
        /// </summary>
        public void PianoKeyClear()
        {
            // Resets all three flags on every key: marks, pending plays and the drag-tracking
            // state. The caller must call Render for the change to show.
            foreach (PianoKey key in pianokeyList)
            {
                key.Pushed = false;
                key.LastState = false;
                key.Check = false;
            }
        }

        /// <summary>
        /// キーを押したら楽音を鳴らす処理
        /// </summary>
        public void PlayKeySound()
        {
            // Plays each key that a mouse handler has marked Pushed, then clears the flag so the
            // same press does not play twice.
            for (int i = 0; i < pianokeyList.Count; i++)
            {
                if (pianokeyList[i].Pushed == true)
                {
                    // The dictionary key is rebuilt from the key's enum values, for example
                    // "ETwo", and must match an entry added in Initialize, or the indexer throws.
                    soundPlayerList[pianokeyList[i].Name.ToString() + pianokeyList[i].Octave.ToString()].Play();
                    // Pushed is cleared without repainting, so the key keeps showing pushColor
                    // until the next Render, which MouseMove and MouseUp both trigger.
                    pianokeyList[i].Pushed = false;
                }
            }
        }
        /// <summary>
        /// 鍵押してる場合楽音を鳴らす準備
        /// </summary>
        public void PlayCheckedKeySound()
        {
            //ダミー
            dummyPlayer.Play();

            //作った音を鳴らせる
            for (int i = 0; i < pianokeyList.Count; i++)
            {
                // After starting dummy.wav, each marked key's player is started in list order,
                // black keys before white keys. Pushed is left as it is.
                if (pianokeyList[i].Check == true)
                {
                    soundPlayerList[pianokeyList[i].Name.ToString() + pianokeyList[i].Octave.ToString()].Play();
                }
            }
        }

        /// <summary>
        /// もろもろリソース解放
        /// </summary>
        public void DisposePiano()
        {
            // Only the dummy player is disposed here; the 24 key players are disposed in
            // MainForm_Closed. Clearing the static collections also allows Initialize's Add calls
            // to run again.
            dummyPlayer.Dispose();
            pianokeyList.Clear();
            soundPlayerList.Clear();
            chordList.Clear();
        }



        #region メインフォーム

        /// <summary>
        /// イニシャライズ関係のコードを集
        /// </summary>
        public MainForm()
        {
            // Windows フォーム デザイナ サポートに必要です。
            InitializeComponent();
            // Forces the window handle to exist before Initialize starts the sound loads, because
            // their completion handler calls Invoke, which needs a handle.
            CreateHandle();

            //
            // コンストラクタによる初期化
            //
            Initialize(0, 0, 1, 28, 124, 16, 76);

            //
            //PictureBoxのサイズ設定
            //
            PianoBox.Width = keyWidth * 14 + keyBorder * 15;
            // PianoBox gets the same size as pianoImage (407 × 126), so the e.X and e.Y values in
            // the mouse handlers are bitmap pixels that CheckMouse can test directly.
            PianoBox.Height = keyHeight + keyBorder * 2;
                       
            //
            // 絵を描く
            // 
            Render();

            PianoBox.Image = pianoImage;
        }

        /// <summary>
        /// Handles the first touch of the left button. In play mode it pushes the first untouched
        /// key under the pointer, repaints and plays it. In mark mode it toggles the mark on the
        /// first key under the pointer. Because black keys come first in the list, a point where a
        /// black key covers a white key selects the black key.
        /// </summary>
        private void Piano_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                //
                // クリックされたピアノキーの状況を反映
                //
                if (!chkBox_Multi.Checked)
                {
                    // In play mode, a key whose LastState is already set is skipped without
                    // breaking, so the loop goes on to any later key under the same point.
                    foreach (PianoKey pianoKey in pianokeyList)
                    {
                        if (pianoKey.CheckMouse(e.X, e.Y))
                        {
                            if (!pianoKey.LastState)
                            {
                                // Pushed makes Render use pushColor and PlayKeySound start the
                                // note. LastState keeps a following MouseMove over the same key
                                // from playing it again.
                                pianoKey.Pushed = true;
                                pianoKey.LastState = true;
                                break;
                            }
                        }
                    }
                    // The repaint happens before playing, while Pushed is still true; PlayKeySound
                    // then clears the flag.
                    this.Render();
                    //
                    // 演奏
                    //
                    this.PlayKeySound();

                }
                else
                {
                    foreach (PianoKey pianoKey in pianokeyList)
                    {

                        // In mark mode, the first key hit is toggled and the loop stops, so one
                        // tap changes exactly one key.
                        if (pianoKey.CheckMouse(e.X, e.Y))
                        {
                            if (pianoKey.Check)
                            {
                                pianoKey.Check = false;
                                // LastState mirrors the mark here, so a drag that starts on this
                                // key does not toggle it back in MouseMove.
                                pianoKey.LastState = false;
                            }
                            else
                            {
                                pianoKey.Check = true;
                                pianoKey.LastState = true;
                            }
                            break;
                        }
                    }
                    this.Render();
                }
            }
        }

        /// <summary>
        /// Handles dragging with the left button down. In both modes, a key reacts only when the
        /// pointer newly enters it, which LastState tracks. Keys tested before the hit have their
        /// LastState cleared, and keys after the hit in list order keep theirs.
        /// </summary>
        private void Piano_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (!chkBox_Multi.Checked)
                {
                    //
                    // クリックされたピアノキーの状況を反映
                    //
                    foreach (PianoKey pianoKey in pianokeyList)
                    {
                        if (pianoKey.CheckMouse(e.X, e.Y))
                        {
                            // A newly entered key is pushed and played once. Staying on the same
                            // key leaves LastState true, so it is not played again on each move.
                            if (!pianoKey.LastState)
                            {
                                pianoKey.Pushed = true;
                                pianoKey.LastState = true;
                            }
                            break;
                        }
                        else
                        {
                            // A key that the pointer is no longer over forgets its touch, so
                            // coming back to it later plays it again.
                            pianoKey.LastState = false;
                        }
                    }
                    this.Render();

                    //
                    // 演奏
                    //
                    this.PlayKeySound();

                }
                else
                {
                    foreach (PianoKey pianoKey in pianokeyList)
                    {

                        if (pianoKey.CheckMouse(e.X, e.Y))
                        {
                            // In mark mode, dragging across keys toggles each one once on entry.
                            // For example, a drag from C over C sharp to D marks all three if none
                            // were marked.
                            if (!pianoKey.LastState)
                            {
                                if (pianoKey.Check)
                                {
                                    pianoKey.Check = false;
                                }
                                else
                                {
                                    pianoKey.Check = true;
                                }
                                pianoKey.LastState = true;
                            }
                            break;
                        }
                        else
                        {
                            // Cleared when the pointer is off this key, so sliding back onto it
                            // toggles it again.
                            pianoKey.LastState = false;
                        }
                    }
                    this.Render();
                }
                               
            }
        }

        /// <summary>
        /// In play mode, releasing the button clears every flag so the pushed highlight goes away.
        /// In mark mode, the marks stay until Clear, another chord choice or a mode change.
        /// </summary>
        private void Piano_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (!chkBox_Multi.Checked)
            {
                PianoKeyClear();
            }

            Render();
        }

        /// <summary>
        /// Wired to chkBox_Multi, so switching between play and mark mode clears all keys and
        /// repaints. ChordCheck depends on this when it switches the mode on.
        /// </summary>
        private void chkBox_Changed(object sender, System.EventArgs e)
        {
            PianoKeyClear();
            Render();
        }

        /// <summary>
        /// Removes all marks and pending pushes and repaints the bare keyboard.
        /// </summary>
        private void btn_Clear_Click(object sender, System.EventArgs e)
        {
            PianoKeyClear();
            Render();
        }

        /// <summary>
        /// Sounds all keys marked in mark mode, whether they were tapped or set by ChordCheck.
        /// </summary>
        private void btn_Play_Click(object sender, System.EventArgs e)
        {
            PlayCheckedKeySound();
        }

        /// <summary>
        /// Clears the key flags without repainting.
        /// </summary>
        private void chkBox_Multi_CheckStateChanged(object sender, System.EventArgs e)
        {
            PianoKeyClear();
        }

        #endregion

        #region メニュー周り

        private void MainMenu_Exit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void MainTab_Main_Click(object sender, EventArgs e)
        {

        }

        private void MainMenu_Version_Click(object sender, EventArgs e)
        {
            MessageBox.Show("こーどマネージャ 1.0\r\nhttp://www.sample-studio.example/\r\nCopyright 2009 Sample Studio\r\nAll right reserved", "バージョン情報");
        }

        /// <summary>
        /// Index 1 is the options tab, the second page added to MainTab.
        /// </summary>
        private void MainMenu_Option_Click(object sender, EventArgs e)
        {
            MainTab.SelectedIndex = 1;
        }

        #endregion

        #region コードチェックパネル
        /// <summary>
        /// Each chord-type handler unchecks the other nine, which makes them behave like one
        /// exclusive group. Each uncheck fires that box's own handler, which sets chordMode to "".
        /// chordMode is therefore written last, after those nested handlers have run, so the chosen
        /// suffix is the value that stays.
        /// </summary>
        private void chkBox_7_CheckStateChanged(object sender, EventArgs e)
        {
            CheckBox chkBox = (CheckBox)sender;
            if (chkBox.Checked)
            {
                chkBox_M7.Checked = false;
                chkBox_6.Checked = false;
                chkBox_sus4.Checked = false;
                chkBox_add9.Checked = false;
                chkBox_minor.Checked = false;
                chkBox_minor7.Checked = false;
                chkBox_minor7b5.Checked = false;
                chkBox_dim.Checked = false;
                chkBox_aug.Checked = false;
                chordMode = "7";
            }
            else
            {
                // Unchecking the current box leaves an empty suffix, so the root buttons then look
                // up the plain major triad, for example "G".
                chordMode = "";
            }
        }

        /// <summary>
        /// Same pattern, selecting the "M7" entries (root plus 4, 7 and 11).
        /// </summary>
        private void chkBox_M7_CheckStateChanged(object sender, EventArgs e)
        {
            CheckBox chkBox = (CheckBox)sender;
            if (chkBox.Checked)
            {
                chkBox_7.Checked = false;
                chkBox_6.Checked = false;
                chkBox_sus4.Checked = false;
                chkBox_add9.Checked = false;
                chkBox_minor.Checked = false;
                chkBox_minor7.Checked = false;
                chkBox_minor7b5.Checked = false;
                chkBox_dim.Checked = false;
                chkBox_aug.Checked = false;
                chordMode = "M7";
            }
            else
            {
                chordMode = "";
            }

        }

        /// <summary>
        /// Same pattern, selecting the "6" entries (root plus 4, 7 and 9).
        /// </summary>
        private void chkBox_6_CheckStateChanged(object sender, EventArgs e)
        {
            CheckBox chkBox = (CheckBox)sender;
            if (chkBox.Checked)
            {
                chkBox_7.Checked = false;
                chkBox_M7.Checked = false;
                chkBox_sus4.Checked = false;
                chkBox_add9.Checked = false;
                chkBox_minor.Checked = false;
                chkBox_minor7.Checked = false;
                chkBox_minor7b5.Checked = false;
                chkBox_dim.Checked = false;
                chkBox_aug.Checked = false;
                chordMode = "6";
            }
            else
            {
                chordMode = "";
            }
        }

        /// <summary>
        /// Same pattern, selecting the "sus4" entries (root plus 5 and 7).
        /// </summary>
        private void chkBox_sus4_CheckStateChanged(object sender, EventArgs e)
        {
            CheckBox chkBox = (CheckBox)sender;
            if (chkBox.Checked)
            {
                chkBox_7.Checked = false;
                chkBox_M7.Checked = false;
                chkBox_6.Checked = false;
                chkBox_add9.Checked = false;
                chkBox_minor.Checked = false;
                chkBox_minor7.Checked = false;
                chkBox_minor7b5.Checked = false;
                chkBox_dim.Checked = false;
                chkBox_aug.Checked = false;
                chordMode = "sus4";
            }
            else
            {
                chordMode = "";
            }
        }

        /// <summary>
        /// Same pattern, selecting the "add9" entries (root plus 2, 4 and 7).
        /// </summary>
        private void chkBox_add9_CheckStateChanged(object sender, EventArgs e)
        {
            CheckBox chkBox = (CheckBox)sender;
            if (chkBox.Checked)
            {
                chkBox_7.Checked = false;
                chkBox_M7.Checked = false;
                chkBox_6.Checked = false;
                chkBox_sus4.Checked = false;
                chkBox_minor.Checked = false;
                chkBox_minor7.Checked = false;
                chkBox_minor7b5.Checked = false;
                chkBox_dim.Checked = false;
                chkBox_aug.Checked = false;
                chordMode = "add9";
            }
            else
            {
                chordMode = "";
            }
        }

        /// <summary>
        /// Same pattern; the suffix must be the word "minor", as used in chordList keys, not the
        /// caption "m".
        /// </summary>
        private void chkBox_minor_CheckStateChanged(object sender, EventArgs e)
        {
            CheckBox chkBox = (CheckBox)sender;
            if (chkBox.Checked)
            {
                chkBox_7.Checked = false;
                chkBox_M7.Checked = false;
                chkBox_6.Checked = false;
                chkBox_sus4.Checked = false;
                chkBox_add9.Checked = false;
                chkBox_minor7.Checked = false;
                chkBox_minor7b5.Checked = false;
                chkBox_dim.Checked = false;
                chkBox_aug.Checked = false;
                chordMode = "minor";
            }
            else
            {
                chordMode = "";
            }
        }

        /// <summary>
        /// Same pattern, selecting the "minor7" entries (root plus 3, 7 and 10).
        /// </summary>
        private void chkBox_minor7_CheckStateChanged(object sender, EventArgs e)
        {
            CheckBox chkBox = (CheckBox)sender;
            if (chkBox.Checked)
            {
                chkBox_7.Checked = false;
                chkBox_M7.Checked = false;
                chkBox_6.Checked = false;
                chkBox_sus4.Checked = false;
                chkBox_add9.Checked = false;
                chkBox_minor.Checked = false;
                chkBox_minor7b5.Checked = false;
                chkBox_dim.Checked = false;
                chkBox_aug.Checked = false;
                chordMode = "minor7";
            }
            else
            {
                chordMode = "";
            }
        }

        /// <summary>
        /// Same pattern, selecting the "minor7b5" entries (root plus 3, 6 and 10).
        /// </summary>
        private void chkBox_minor7b5_CheckStateChanged(object sender, EventArgs e)
        {
            CheckBox chkBox = (CheckBox)sender;
            if (chkBox.Checked)
            {
                chkBox_7.Checked = false;
                chkBox_M7.Checked = false;
                chkBox_6.Checked = false;
                chkBox_sus4.Checked = false;
                chkBox_add9.Checked = false;
                chkBox_minor.Checked = false;
                chkBox_minor7.Checked = false;
                chkBox_dim.Checked = false;
                chkBox_aug.Checked = false;
                chordMode = "minor7b5";
            }
            else
            {
                chordMode = "";
            }
        }

        /// <summary>
        /// Same pattern, selecting the "dim" entries (root plus 3, 6 and 9).
        /// </summary>
        private void chkBox_dim_CheckStateChanged(object sender, EventArgs e)
        {
            CheckBox chkBox = (CheckBox)sender;
            if (chkBox.Checked)
            {
                chkBox_7.Checked = false;
                chkBox_M7.Checked = false;
                chkBox_6.Checked = false;
                chkBox_sus4.Checked = false;
                chkBox_add9.Checked = false;
                chkBox_minor.Checked = false;
                chkBox_minor7.Checked = false;
                chkBox_minor7b5.Checked = false;
                chkBox_aug.Checked = false;
                chordMode = "dim";
            }
            else
            {
                chordMode = "";
            }
        }

        /// <summary>
        /// Same pattern, selecting the "aug" entries (root plus 4 and 8).
        /// </summary>
        private void chkBox_aug_CheckStateChanged(object sender, EventArgs e)
        {
            CheckBox chkBox = (CheckBox)sender;
            if (chkBox.Checked)
            {
                chkBox_7.Checked = false;
                chkBox_M7.Checked = false;
                chkBox_6.Checked = false;
                chkBox_sus4.Checked = false;
                chkBox_add9.Checked = false;
                chkBox_minor.Checked = false;
                chkBox_minor7.Checked = false;
                chkBox_minor7b5.Checked = false;
                chkBox_dim.Checked = false;
                chordMode = "aug";
            }
            else
            {
                chordMode = "";
            }
        }

        /// <summary>
        /// Each root button joins its root to the current suffix to form a chordList key. For
        /// example, with m7 checked, D sharp gives "D#" + "minor7" = "D#minor7".
        /// </summary>
        private void btn_C_Click(object sender, EventArgs e)
        {
            ChordCheck("C" + chordMode);
        }

        /// <summary>
        /// The button captioned Db sends the sharp spelling "C#", because chordList keys use sharps
        /// only.
        /// </summary>
        private void btn_Cs_Click(object sender, EventArgs e)
        {
            ChordCheck("C#" + chordMode);
        }

        private void btn_D_Click(object sender, EventArgs e)
        {
            ChordCheck("D" + chordMode);
        }

        private void btn_Ds_Click(object sender, EventArgs e)
        {
            ChordCheck("D#" + chordMode);
        }

        private void btn_E_Click(object sender, EventArgs e)
        {
            ChordCheck("E" + chordMode);
        }
        
        private void btn_F_Click(object sender, EventArgs e)
        {
            ChordCheck("F" + chordMode);
        }

        private void btn_Fs_Click(object sender, EventArgs e)
        {
            ChordCheck("F#" + chordMode);
        }

        private void btn_G_Click(object sender, EventArgs e)
        {
            ChordCheck("G" + chordMode);
        }

        private void btn_Gs_Click(object sender, EventArgs e)
        {
            ChordCheck("G#" + chordMode);
        }

        private void btn_A_Click(object sender, EventArgs e)
        {
            ChordCheck("A" + chordMode);
        }

        private void btn_As_Click(object sender, EventArgs e)
        {
            ChordCheck("A#" + chordMode);
        }

        private void btn_B_Click(object sender, EventArgs e)
        {
            ChordCheck("B" + chordMode);
        }   
        #endregion

        #region オプションパネル

        /// <summary>
        /// Pushes the committed colours into the previews and sliders. Both Initialize and Cancel
        /// rely on this to discard uncommitted edits.
        /// </summary>
        public void OptionReset()
        {
            picture_Black.BackColor = blackColor;
            picture_White.BackColor = whiteColor;
            picture_Check.BackColor = checkColor;
            picture_Push.BackColor = pushColor;

            // Setting Value raises ValueChanged whenever the value actually changes. That runs
            // ColorChanged, which rebuilds all four temp colours from the twelve sliders, so the
            // temps follow the committed colours.
            trb_BlackR.Value = blackColor.R;
            trb_BlackG.Value = blackColor.G;
            trb_BlackB.Value = blackColor.B;

            trb_WhiteR.Value = whiteColor.R;
            trb_WhiteG.Value = whiteColor.G;
            trb_WhiteB.Value = whiteColor.B;

            trb_CheckR.Value = checkColor.R;
            trb_CheckG.Value = checkColor.G;
            trb_CheckB.Value = checkColor.B;

            trb_PushR.Value = pushColor.R;
            trb_PushG.Value = pushColor.G;
            trb_PushB.Value = pushColor.B;
        }

        /// <summary>
        /// Every slider is wired here, so moving any one of them recomputes all four temp colours
        /// and previews. FromArgb with three values gives an opaque colour, and slider values of 0
        /// to 255 stay in its valid range.
        /// </summary>
        private void ColorChanged(object sender, System.EventArgs e)
        {
            tempblackColor = Color.FromArgb(trb_BlackR.Value, trb_BlackG.Value, trb_BlackB.Value);
            tempwhiteColor = Color.FromArgb(trb_WhiteR.Value, trb_WhiteG.Value, trb_WhiteB.Value);
            tempcheckColor = Color.FromArgb(trb_CheckR.Value, trb_CheckG.Value, trb_CheckB.Value);
            temppushColor = Color.FromArgb(trb_PushR.Value, trb_PushG.Value, trb_PushB.Value);
            
            picture_Black.BackColor = tempblackColor;
            picture_White.BackColor = tempwhiteColor;
            picture_Check.BackColor = tempcheckColor;
            picture_Push.BackColor = temppushColor;
        }

        /// <summary>
        /// Commits the previewed colours, saves them, and rebuilds the keys, because black and
        /// white colours are stored in each PianoKey when it is built. Checked and pushed colours
        /// would take effect on the next Render even without the rebuild.
        /// </summary>
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            //一時色情報を更新
            blackColor = tempblackColor;
            whiteColor = tempwhiteColor;
            checkColor = tempcheckColor;
            pushColor = temppushColor;

            // A failed save only shows a message. The new colours stay in use for this session but
            // will not be loaded next time.
            if (!FileHelper.SaveConfig(blackColor, whiteColor, checkColor, pushColor))
            {
                MessageBox.Show("環境設定ファイルの保存に失敗", "エラー");
            }
            
            //ピアノ鍵盤を再初期化
            KeyInitilize();

            //再描写
            Render();
            
           
        }

        /// <summary>
        /// Discards slider edits by pushing the committed colours back into the sliders; the keys
        /// are not touched.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            OptionReset();
        }

        /// <summary>
        /// Overwrites the live colours with fixed defaults and updates the sliders, but saves
        /// nothing and does not rebuild the keys. Checked and pushed keys use the new colours on
        /// the next repaint, while black and white keys change only after Apply runs KeyInitilize.
        /// OptionReset also fills the temps, so Apply then commits these defaults.
        /// </summary>
        private void btn_Default_Click(object sender, EventArgs e)
        {
            blackColor = Color.Black;
            whiteColor = Color.White;
            checkColor = Color.Gray;
            pushColor = Color.Green;
            OptionReset();

        }

        #endregion 

        #region イベント系
        private void PianoBox_Click(object sender, EventArgs e)
        {

        }

        private void MainForm_Closing(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// Disposes every sound player, the drawing surface and the bitmap when the window closes.
        /// Any exception from these calls is caught and ignored, so closing always finishes.
        /// </summary>
        private void MainForm_Closed(object sender, EventArgs e)
        {
            try
            {
                if (soundPlayerList.Count > 0)
                {
                    foreach (KeyValuePair<string, SoundPlayer> pair in soundPlayerList)
                    {
                        SoundPlayer player = pair.Value;
                        if (player != null) player.Dispose();
                    }
                }
                if (dummyPlayer != null) dummyPlayer.Dispose();
                if (gd != null) gd.Dispose();
                if (pianoImage != null) pianoImage.Dispose();
            }
            catch
            {
            }
            
        }
        #endregion


        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The piano clean-up inside this block runs only together with the disposal of
            // components.
            if (disposing && (components != null))
            {
                gd.Dispose();
                pianoImage.Dispose();
                // Disposes the dummy player and clears the static key, sound and chord
                // collections.
                DisposePiano();
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        
        #region デザイナ生成のコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.MainMenu = new System.Windows.Forms.MainMenu();
            this.MainMenu_Program = new System.Windows.Forms.MenuItem();
            this.MainMenu_Option = new System.Windows.Forms.MenuItem();
            this.MainMenu_Version = new System.Windows.Forms.MenuItem();
            this.MainMenu_Exit = new System.Windows.Forms.MenuItem();
            this.MainTab = new System.Windows.Forms.TabControl();
            this.MainTab_Main = new System.Windows.Forms.TabPage();
            this.btn_As = new System.Windows.Forms.Button();
            this.btn_Gs = new System.Windows.Forms.Button();
            this.btn_Fs = new System.Windows.Forms.Button();
            this.btn_Ds = new System.Windows.Forms.Button();
            this.btn_Cs = new System.Windows.Forms.Button();
            this.btn_D = new System.Windows.Forms.Button();
            this.btn_E = new System.Windows.Forms.Button();
            this.btn_F = new System.Windows.Forms.Button();
            this.btn_G = new System.Windows.Forms.Button();
            this.btn_A = new System.Windows.Forms.Button();
            this.btn_B = new System.Windows.Forms.Button();
            this.btn_C = new System.Windows.Forms.Button();
            this.chkBox_add9 = new System.Windows.Forms.CheckBox();
            this.chkBox_aug = new System.Windows.Forms.CheckBox();
            this.chkBox_sus4 = new System.Windows.Forms.CheckBox();
            this.chkBox_dim = new System.Windows.Forms.CheckBox();
            this.chkBox_minor7b5 = new System.Windows.Forms.CheckBox();
            this.chkBox_minor = new System.Windows.Forms.CheckBox();
            this.chkBox_M7 = new System.Windows.Forms.CheckBox();
            this.chkBox_minor7 = new System.Windows.Forms.CheckBox();
            this.chkBox_6 = new System.Windows.Forms.CheckBox();
            this.chkBox_7 = new System.Windows.Forms.CheckBox();
            this.chkBox_Multi = new System.Windows.Forms.CheckBox();
            this.btn_Clear = new System.Windows.Forms.Button();
            this.btn_Play = new System.Windows.Forms.Button();
            this.LogText = new System.Windows.Forms.TextBox();
            this.PianoBox = new System.Windows.Forms.PictureBox();
            this.MainTab_Option = new System.Windows.Forms.TabPage();
            this.btn_Default = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_Ok = new System.Windows.Forms.Button();
            this.picture_Push = new System.Windows.Forms.PictureBox();
            this.picture_Check = new System.Windows.Forms.PictureBox();
            this.picture_White = new System.Windows.Forms.PictureBox();
            this.picture_Black = new System.Windows.Forms.PictureBox();
            this.label_Check = new System.Windows.Forms.Label();
            this.label_Push = new System.Windows.Forms.Label();
            this.label_White = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label_Black = new System.Windows.Forms.Label();
            this.trb_PushB = new System.Windows.Forms.TrackBar();
            this.trb_PushG = new System.Windows.Forms.TrackBar();
            this.trb_PushR = new System.Windows.Forms.TrackBar();
            this.trb_CheckB = new System.Windows.Forms.TrackBar();
            this.trb_CheckG = new System.Windows.Forms.TrackBar();
            this.trb_CheckR = new System.Windows.Forms.TrackBar();
            this.trb_WhiteB = new System.Windows.Forms.TrackBar();
            this.trb_WhiteG = new System.Windows.Forms.TrackBar();
            this.trb_WhiteR = new System.Windows.Forms.TrackBar();
            this.trb_BlackB = new System.Windows.Forms.TrackBar();
            this.trb_BlackG = new System.Windows.Forms.TrackBar();
            this.trb_BlackR = new System.Windows.Forms.TrackBar();
            this.MainTab.SuspendLayout();
            this.MainTab_Main.SuspendLayout();
            this.MainTab_Option.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainMenu
            // 
            this.MainMenu.MenuItems.Add(this.MainMenu_Program);
            this.MainMenu.MenuItems.Add(this.MainMenu_Exit);
            // 
            // MainMenu_Program
            // 
            this.MainMenu_Program.MenuItems.Add(this.MainMenu_Option);
            this.MainMenu_Program.MenuItems.Add(this.MainMenu_Version);
            this.MainMenu_Program.Text = "プログラム";
            // 
            // MainMenu_Option
            // 
            this.MainMenu_Option.Text = "環境設定";
            this.MainMenu_Option.Click += new System.EventHandler(this.MainMenu_Option_Click);
            // 
            // MainMenu_Version
            // 
            this.MainMenu_Version.Text = "バージョン情報";
            this.MainMenu_Version.Click += new System.EventHandler(this.MainMenu_Version_Click);
            // 
            // MainMenu_Exit
            // 
            this.MainMenu_Exit.Text = "終了";
            this.MainMenu_Exit.Click += new System.EventHandler(this.MainMenu_Exit_Click);
            // 
            // MainTab
            // 
            this.MainTab.Controls.Add(this.MainTab_Main);
            this.MainTab.Controls.Add(this.MainTab_Option);
            this.MainTab.Location = new System.Drawing.Point(0, 0);
            this.MainTab.Name = "MainTab";
            this.MainTab.SelectedIndex = 0;
            this.MainTab.Size = new System.Drawing.Size(480, 533);
            this.MainTab.TabIndex = 1;
            // 
            // MainTab_Main
            // 
            this.MainTab_Main.Controls.Add(this.btn_As);
            this.MainTab_Main.Controls.Add(this.btn_Gs);
            this.MainTab_Main.Controls.Add(this.btn_Fs);
            this.MainTab_Main.Controls.Add(this.btn_Ds);
            this.MainTab_Main.Controls.Add(this.btn_Cs);
            this.MainTab_Main.Controls.Add(this.btn_D);
            this.MainTab_Main.Controls.Add(this.btn_E);
            this.MainTab_Main.Controls.Add(this.btn_F);
            this.MainTab_Main.Controls.Add(this.btn_G);
            this.MainTab_Main.Controls.Add(this.btn_A);
            this.MainTab_Main.Controls.Add(this.btn_B);
            this.MainTab_Main.Controls.Add(this.btn_C);
            this.MainTab_Main.Controls.Add(this.chkBox_add9);
            this.MainTab_Main.Controls.Add(this.chkBox_aug);
            this.MainTab_Main.Controls.Add(this.chkBox_sus4);
            this.MainTab_Main.Controls.Add(this.chkBox_dim);
            this.MainTab_Main.Controls.Add(this.chkBox_minor7b5);
            this.MainTab_Main.Controls.Add(this.chkBox_minor);
            this.MainTab_Main.Controls.Add(this.chkBox_M7);
            this.MainTab_Main.Controls.Add(this.chkBox_minor7);
            this.MainTab_Main.Controls.Add(this.chkBox_6);
            this.MainTab_Main.Controls.Add(this.chkBox_7);
            this.MainTab_Main.Controls.Add(this.chkBox_Multi);
            this.MainTab_Main.Controls.Add(this.btn_Clear);
            this.MainTab_Main.Controls.Add(this.btn_Play);
            this.MainTab_Main.Controls.Add(this.LogText);
            this.MainTab_Main.Controls.Add(this.PianoBox);
            this.MainTab_Main.Location = new System.Drawing.Point(0, 0);
            this.MainTab_Main.Name = "MainTab_Main";
            this.MainTab_Main.Size = new System.Drawing.Size(480, 489);
            this.MainTab_Main.Text = "こーど";
            this.MainTab_Main.Click += new System.EventHandler(this.MainTab_Main_Click);
            // 
            // btn_As
            // 
            this.btn_As.Location = new System.Drawing.Point(373, 203);
            this.btn_As.Name = "btn_As";
            this.btn_As.Size = new System.Drawing.Size(59, 35);
            this.btn_As.TabIndex = 43;
            this.btn_As.Text = "Bb";
            this.btn_As.Click += new System.EventHandler(this.btn_As_Click);
            // 
            // btn_Gs
            // 
            this.btn_Gs.Location = new System.Drawing.Point(308, 203);
            this.btn_Gs.Name = "btn_Gs";
            this.btn_Gs.Size = new System.Drawing.Size(59, 35);
            this.btn_Gs.TabIndex = 42;
            this.btn_Gs.Text = "Ab";
            this.btn_Gs.Click += new System.EventHandler(this.btn_Gs_Click);
            // 
            // btn_Fs
            // 
            this.btn_Fs.Location = new System.Drawing.Point(243, 203);
            this.btn_Fs.Name = "btn_Fs";
            this.btn_Fs.Size = new System.Drawing.Size(59, 35);
            this.btn_Fs.TabIndex = 41;
            this.btn_Fs.Text = "Gb";
            this.btn_Fs.Click += new System.EventHandler(this.btn_Fs_Click);
            // 
            // btn_Ds
            // 
            this.btn_Ds.Location = new System.Drawing.Point(110, 203);
            this.btn_Ds.Name = "btn_Ds";
            this.btn_Ds.Size = new System.Drawing.Size(59, 35);
            this.btn_Ds.TabIndex = 40;
            this.btn_Ds.Text = "Eb";
            this.btn_Ds.Click += new System.EventHandler(this.btn_Ds_Click);
            // 
            // btn_Cs
            // 
            this.btn_Cs.Location = new System.Drawing.Point(45, 203);
            this.btn_Cs.Name = "btn_Cs";
            this.btn_Cs.Size = new System.Drawing.Size(59, 35);
            this.btn_Cs.TabIndex = 39;
            this.btn_Cs.Text = "Db";
            this.btn_Cs.Click += new System.EventHandler(this.btn_Cs_Click);
            // 
            // btn_D
            // 
            this.btn_D.Location = new System.Drawing.Point(81, 244);
            this.btn_D.Name = "btn_D";
            this.btn_D.Size = new System.Drawing.Size(59, 35);
            this.btn_D.TabIndex = 38;
            this.btn_D.Text = "D";
            this.btn_D.Click += new System.EventHandler(this.btn_D_Click);
            // 
            // btn_E
            // 
            this.btn_E.Location = new System.Drawing.Point(146, 244);
            this.btn_E.Name = "btn_E";
            this.btn_E.Size = new System.Drawing.Size(59, 35);
            this.btn_E.TabIndex = 37;
            this.btn_E.Text = "E";
            this.btn_E.Click += new System.EventHandler(this.btn_E_Click);
            // 
            // btn_F
            // 
            this.btn_F.Location = new System.Drawing.Point(211, 244);
            this.btn_F.Name = "btn_F";
            this.btn_F.Size = new System.Drawing.Size(59, 35);
            this.btn_F.TabIndex = 36;
            this.btn_F.Text = "F";
            this.btn_F.Click += new System.EventHandler(this.btn_F_Click);
            // 
            // btn_G
            // 
            this.btn_G.Location = new System.Drawing.Point(276, 244);
            this.btn_G.Name = "btn_G";
            this.btn_G.Size = new System.Drawing.Size(59, 35);
            this.btn_G.TabIndex = 35;
            this.btn_G.Text = "G";
            this.btn_G.Click += new System.EventHandler(this.btn_G_Click);
            // 
            // btn_A
            // 
            this.btn_A.Location = new System.Drawing.Point(341, 244);
            this.btn_A.Name = "btn_A";
            this.btn_A.Size = new System.Drawing.Size(59, 35);
            this.btn_A.TabIndex = 34;
            this.btn_A.Text = "A";
            this.btn_A.Click += new System.EventHandler(this.btn_A_Click);
            // 
            // btn_B
            // 
            this.btn_B.Location = new System.Drawing.Point(406, 244);
            this.btn_B.Name = "btn_B";
            this.btn_B.Size = new System.Drawing.Size(59, 35);
            this.btn_B.TabIndex = 33;
            this.btn_B.Text = "B";
            this.btn_B.Click += new System.EventHandler(this.btn_B_Click);
            // 
            // btn_C
            // 
            this.btn_C.Location = new System.Drawing.Point(16, 244);
            this.btn_C.Name = "btn_C";
            this.btn_C.Size = new System.Drawing.Size(59, 35);
            this.btn_C.TabIndex = 32;
            this.btn_C.Text = "C";
            this.btn_C.Click += new System.EventHandler(this.btn_C_Click);
            // 
            // chkBox_add9
            // 
            this.chkBox_add9.Location = new System.Drawing.Point(355, 107);
            this.chkBox_add9.Name = "chkBox_add9";
            this.chkBox_add9.Size = new System.Drawing.Size(115, 42);
            this.chkBox_add9.TabIndex = 31;
            this.chkBox_add9.Text = "add9";
            this.chkBox_add9.CheckStateChanged += new System.EventHandler(this.chkBox_add9_CheckStateChanged);
            // 
            // chkBox_aug
            // 
            this.chkBox_aug.Location = new System.Drawing.Point(379, 155);
            this.chkBox_aug.Name = "chkBox_aug";
            this.chkBox_aug.Size = new System.Drawing.Size(97, 42);
            this.chkBox_aug.TabIndex = 30;
            this.chkBox_aug.Text = "aug";
            this.chkBox_aug.CheckStateChanged += new System.EventHandler(this.chkBox_aug_CheckStateChanged);
            // 
            // chkBox_sus4
            // 
            this.chkBox_sus4.Location = new System.Drawing.Point(245, 107);
            this.chkBox_sus4.Name = "chkBox_sus4";
            this.chkBox_sus4.Size = new System.Drawing.Size(104, 42);
            this.chkBox_sus4.TabIndex = 29;
            this.chkBox_sus4.Text = "sus4";
            this.chkBox_sus4.CheckStateChanged += new System.EventHandler(this.chkBox_sus4_CheckStateChanged);
            // 
            // chkBox_dim
            // 
            this.chkBox_dim.Location = new System.Drawing.Point(291, 155);
            this.chkBox_dim.Name = "chkBox_dim";
            this.chkBox_dim.Size = new System.Drawing.Size(95, 42);
            this.chkBox_dim.TabIndex = 28;
            this.chkBox_dim.Text = "dim";
            this.chkBox_dim.CheckStateChanged += new System.EventHandler(this.chkBox_dim_CheckStateChanged);
            // 
            // chkBox_minor7b5
            // 
            this.chkBox_minor7b5.Location = new System.Drawing.Point(161, 155);
            this.chkBox_minor7b5.Name = "chkBox_minor7b5";
            this.chkBox_minor7b5.Size = new System.Drawing.Size(135, 42);
            this.chkBox_minor7b5.TabIndex = 27;
            this.chkBox_minor7b5.Text = "m7(b5)";
            this.chkBox_minor7b5.CheckStateChanged += new System.EventHandler(this.chkBox_minor7b5_CheckStateChanged);
            // 
            // chkBox_minor
            // 
            this.chkBox_minor.Location = new System.Drawing.Point(6, 155);
            this.chkBox_minor.Name = "chkBox_minor";
            this.chkBox_minor.Size = new System.Drawing.Size(69, 42);
            this.chkBox_minor.TabIndex = 26;
            this.chkBox_minor.Text = "m";
            this.chkBox_minor.CheckStateChanged += new System.EventHandler(this.chkBox_minor_CheckStateChanged);
            // 
            // chkBox_M7
            // 
            this.chkBox_M7.Location = new System.Drawing.Point(76, 107);
            this.chkBox_M7.Name = "chkBox_M7";
            this.chkBox_M7.Size = new System.Drawing.Size(93, 42);
            this.chkBox_M7.TabIndex = 25;
            this.chkBox_M7.Text = "M7";
            this.chkBox_M7.CheckStateChanged += new System.EventHandler(this.chkBox_M7_CheckStateChanged);
            // 
            // chkBox_minor7
            // 
            this.chkBox_minor7.Location = new System.Drawing.Point(76, 155);
            this.chkBox_minor7.Name = "chkBox_minor7";
            this.chkBox_minor7.Size = new System.Drawing.Size(93, 42);
            this.chkBox_minor7.TabIndex = 24;
            this.chkBox_minor7.Text = "m7";
            this.chkBox_minor7.CheckStateChanged += new System.EventHandler(this.chkBox_minor7_CheckStateChanged);
            // 
            // chkBox_6
            // 
            this.chkBox_6.Location = new System.Drawing.Point(175, 107);
            this.chkBox_6.Name = "chkBox_6";
            this.chkBox_6.Size = new System.Drawing.Size(64, 42);
            this.chkBox_6.TabIndex = 23;
            this.chkBox_6.Text = "6";
            this.chkBox_6.CheckStateChanged += new System.EventHandler(this.chkBox_6_CheckStateChanged);
            // 
            // chkBox_7
            // 
            this.chkBox_7.Location = new System.Drawing.Point(6, 107);
            this.chkBox_7.Name = "chkBox_7";
            this.chkBox_7.Size = new System.Drawing.Size(64, 42);
            this.chkBox_7.TabIndex = 22;
            this.chkBox_7.Text = "7";
            this.chkBox_7.CheckStateChanged += new System.EventHandler(this.chkBox_7_CheckStateChanged);
            // 
            // chkBox_Multi
            // 
            this.chkBox_Multi.Location = new System.Drawing.Point(299, 308);
            this.chkBox_Multi.Name = "chkBox_Multi";
            this.chkBox_Multi.Size = new System.Drawing.Size(164, 29);
            this.chkBox_Multi.TabIndex = 10;
            this.chkBox_Multi.Text = "多音演奏";
            this.chkBox_Multi.CheckStateChanged += new System.EventHandler(this.chkBox_Changed);
            // 
            // btn_Clear
            // 
            this.btn_Clear.Location = new System.Drawing.Point(164, 308);
            this.btn_Clear.Name = "btn_Clear";
            this.btn_Clear.Size = new System.Drawing.Size(129, 31);
            this.btn_Clear.TabIndex = 8;
            this.btn_Clear.Text = "クリア";
            this.btn_Clear.Click += new System.EventHandler(this.btn_Clear_Click);
            // 
            // btn_Play
            // 
            this.btn_Play.Location = new System.Drawing.Point(35, 308);
            this.btn_Play.Name = "btn_Play";
            this.btn_Play.Size = new System.Drawing.Size(123, 31);
            this.btn_Play.TabIndex = 7;
            this.btn_Play.Text = "演奏";
            this.btn_Play.Click += new System.EventHandler(this.btn_Play_Click);
            // 
            // LogText
            // 
            this.LogText.Location = new System.Drawing.Point(25, 15);
            this.LogText.Multiline = true;
            this.LogText.Name = "LogText";
            this.LogText.ReadOnly = true;
            this.LogText.Size = new System.Drawing.Size(429, 74);
            this.LogText.TabIndex = 3;
            // 
            // PianoBox
            // 
            this.PianoBox.Location = new System.Drawing.Point(35, 350);
            this.PianoBox.Name = "PianoBox";
            this.PianoBox.Size = new System.Drawing.Size(419, 124);
            this.PianoBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Piano_MouseMove);
            this.PianoBox.Click += new System.EventHandler(this.PianoBox_Click);
            this.PianoBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Piano_MouseDown);
            this.PianoBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Piano_MouseUp);
            // 
            // MainTab_Option
            // 
            this.MainTab_Option.Controls.Add(this.btn_Default);
            this.MainTab_Option.Controls.Add(this.btn_Cancel);
            this.MainTab_Option.Controls.Add(this.btn_Ok);
            this.MainTab_Option.Controls.Add(this.picture_Push);
            this.MainTab_Option.Controls.Add(this.picture_Check);
            this.MainTab_Option.Controls.Add(this.picture_White);
            this.MainTab_Option.Controls.Add(this.picture_Black);
            this.MainTab_Option.Controls.Add(this.label_Check);
            this.MainTab_Option.Controls.Add(this.label_Push);
            this.MainTab_Option.Controls.Add(this.label_White);
            this.MainTab_Option.Controls.Add(this.label11);
            this.MainTab_Option.Controls.Add(this.label12);
            this.MainTab_Option.Controls.Add(this.label13);
            this.MainTab_Option.Controls.Add(this.label8);
            this.MainTab_Option.Controls.Add(this.label9);
            this.MainTab_Option.Controls.Add(this.label10);
            this.MainTab_Option.Controls.Add(this.label5);
            this.MainTab_Option.Controls.Add(this.label6);
            this.MainTab_Option.Controls.Add(this.label7);
            this.MainTab_Option.Controls.Add(this.label4);
            this.MainTab_Option.Controls.Add(this.label3);
            this.MainTab_Option.Controls.Add(this.label2);
            this.MainTab_Option.Controls.Add(this.label_Black);
            this.MainTab_Option.Controls.Add(this.trb_PushB);
            this.MainTab_Option.Controls.Add(this.trb_PushG);
            this.MainTab_Option.Controls.Add(this.trb_PushR);
            this.MainTab_Option.Controls.Add(this.trb_CheckB);
            this.MainTab_Option.Controls.Add(this.trb_CheckG);
            this.MainTab_Option.Controls.Add(this.trb_CheckR);
            this.MainTab_Option.Controls.Add(this.trb_WhiteB);
            this.MainTab_Option.Controls.Add(this.trb_WhiteG);
            this.MainTab_Option.Controls.Add(this.trb_WhiteR);
            this.MainTab_Option.Controls.Add(this.trb_BlackB);
            this.MainTab_Option.Controls.Add(this.trb_BlackG);
            this.MainTab_Option.Controls.Add(this.trb_BlackR);
            this.MainTab_Option.Location = new System.Drawing.Point(0, 0);
            this.MainTab_Option.Name = "MainTab_Option";
            this.MainTab_Option.Size = new System.Drawing.Size(472, 495);
            this.MainTab_Option.Text = "環境設定　";
            // 
            // btn_Default
            // 
            this.btn_Default.Location = new System.Drawing.Point(302, 418);
            this.btn_Default.Name = "btn_Default";
            this.btn_Default.Size = new System.Drawing.Size(149, 41);
            this.btn_Default.TabIndex = 62;
            this.btn_Default.Text = "基本値";
            this.btn_Default.Click += new System.EventHandler(this.btn_Default_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(149, 418);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(147, 41);
            this.btn_Cancel.TabIndex = 41;
            this.btn_Cancel.Text = "キャンセル";
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Ok
            // 
            this.btn_Ok.Location = new System.Drawing.Point(29, 418);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(114, 41);
            this.btn_Ok.TabIndex = 40;
            this.btn_Ok.Text = "適用";
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // picture_Push
            // 
            this.picture_Push.Location = new System.Drawing.Point(393, 318);
            this.picture_Push.Name = "picture_Push";
            this.picture_Push.Size = new System.Drawing.Size(58, 54);
            // 
            // picture_Check
            // 
            this.picture_Check.Location = new System.Drawing.Point(393, 219);
            this.picture_Check.Name = "picture_Check";
            this.picture_Check.Size = new System.Drawing.Size(58, 54);
            // 
            // picture_White
            // 
            this.picture_White.Location = new System.Drawing.Point(393, 119);
            this.picture_White.Name = "picture_White";
            this.picture_White.Size = new System.Drawing.Size(58, 54);
            // 
            // picture_Black
            // 
            this.picture_Black.Location = new System.Drawing.Point(393, 31);
            this.picture_Black.Name = "picture_Black";
            this.picture_Black.Size = new System.Drawing.Size(58, 54);
            // 
            // label_Check
            // 
            this.label_Check.Location = new System.Drawing.Point(23, 215);
            this.label_Check.Name = "label_Check";
            this.label_Check.Size = new System.Drawing.Size(86, 88);
            this.label_Check.Text = "選択された   鍵盤";
            // 
            // label_Push
            // 
            this.label_Push.Location = new System.Drawing.Point(26, 314);
            this.label_Push.Name = "label_Push";
            this.label_Push.Size = new System.Drawing.Size(88, 58);
            this.label_Push.Text = "押された鍵盤";
            // 
            // label_White
            // 
            this.label_White.Location = new System.Drawing.Point(23, 119);
            this.label_White.Name = "label_White";
            this.label_White.Size = new System.Drawing.Size(91, 38);
            this.label_White.Text = "白鍵盤";
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label11.Location = new System.Drawing.Point(112, 364);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(19, 33);
            this.label11.Text = "B";
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label12.Location = new System.Drawing.Point(112, 339);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(19, 33);
            this.label12.Text = "G";
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label13.Location = new System.Drawing.Point(112, 314);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(19, 33);
            this.label13.Text = "R";
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label8.Location = new System.Drawing.Point(112, 265);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(19, 33);
            this.label8.Text = "B";
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label9.Location = new System.Drawing.Point(112, 239);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(19, 33);
            this.label9.Text = "G";
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label10.Location = new System.Drawing.Point(112, 215);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(19, 33);
            this.label10.Text = "R";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(112, 169);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(19, 33);
            this.label5.Text = "B";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label6.Location = new System.Drawing.Point(112, 143);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(19, 33);
            this.label6.Text = "G";
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label7.Location = new System.Drawing.Point(112, 119);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(19, 33);
            this.label7.Text = "R";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(112, 80);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(19, 33);
            this.label4.Text = "B";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(112, 55);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(19, 33);
            this.label3.Text = "G";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(112, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(19, 33);
            this.label2.Text = "R";
            // 
            // label_Black
            // 
            this.label_Black.Location = new System.Drawing.Point(23, 31);
            this.label_Black.Name = "label_Black";
            this.label_Black.Size = new System.Drawing.Size(95, 35);
            this.label_Black.Text = "黒鍵盤";
            // 
            // trb_PushB
            // 
            this.trb_PushB.LargeChange = 15;
            this.trb_PushB.Location = new System.Drawing.Point(128, 364);
            this.trb_PushB.Maximum = 255;
            this.trb_PushB.Name = "trb_PushB";
            this.trb_PushB.Size = new System.Drawing.Size(226, 33);
            this.trb_PushB.TabIndex = 11;
            this.trb_PushB.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trb_PushB.ValueChanged += new System.EventHandler(this.ColorChanged);
            // 
            // trb_PushG
            // 
            this.trb_PushG.LargeChange = 15;
            this.trb_PushG.Location = new System.Drawing.Point(128, 339);
            this.trb_PushG.Maximum = 255;
            this.trb_PushG.Name = "trb_PushG";
            this.trb_PushG.Size = new System.Drawing.Size(226, 33);
            this.trb_PushG.TabIndex = 10;
            this.trb_PushG.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trb_PushG.ValueChanged += new System.EventHandler(this.ColorChanged);
            // 
            // trb_PushR
            // 
            this.trb_PushR.LargeChange = 15;
            this.trb_PushR.Location = new System.Drawing.Point(128, 314);
            this.trb_PushR.Maximum = 255;
            this.trb_PushR.Name = "trb_PushR";
            this.trb_PushR.Size = new System.Drawing.Size(226, 33);
            this.trb_PushR.TabIndex = 9;
            this.trb_PushR.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trb_PushR.ValueChanged += new System.EventHandler(this.ColorChanged);
            // 
            // trb_CheckB
            // 
            this.trb_CheckB.LargeChange = 15;
            this.trb_CheckB.Location = new System.Drawing.Point(128, 265);
            this.trb_CheckB.Maximum = 255;
            this.trb_CheckB.Name = "trb_CheckB";
            this.trb_CheckB.Size = new System.Drawing.Size(226, 33);
            this.trb_CheckB.TabIndex = 8;
            this.trb_CheckB.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trb_CheckB.ValueChanged += new System.EventHandler(this.ColorChanged);
            // 
            // trb_CheckG
            // 
            this.trb_CheckG.LargeChange = 15;
            this.trb_CheckG.Location = new System.Drawing.Point(128, 240);
            this.trb_CheckG.Maximum = 255;
            this.trb_CheckG.Name = "trb_CheckG";
            this.trb_CheckG.Size = new System.Drawing.Size(226, 33);
            this.trb_CheckG.TabIndex = 7;
            this.trb_CheckG.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trb_CheckG.ValueChanged += new System.EventHandler(this.ColorChanged);
            // 
            // trb_CheckR
            // 
            this.trb_CheckR.LargeChange = 15;
            this.trb_CheckR.Location = new System.Drawing.Point(128, 215);
            this.trb_CheckR.Maximum = 255;
            this.trb_CheckR.Name = "trb_CheckR";
            this.trb_CheckR.Size = new System.Drawing.Size(226, 33);
            this.trb_CheckR.TabIndex = 6;
            this.trb_CheckR.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trb_CheckR.ValueChanged += new System.EventHandler(this.ColorChanged);
            // 
            // trb_WhiteB
            // 
            this.trb_WhiteB.LargeChange = 15;
            this.trb_WhiteB.Location = new System.Drawing.Point(128, 169);
            this.trb_WhiteB.Maximum = 255;
            this.trb_WhiteB.Name = "trb_WhiteB";
            this.trb_WhiteB.Size = new System.Drawing.Size(226, 33);
            this.trb_WhiteB.TabIndex = 5;
            this.trb_WhiteB.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trb_WhiteB.ValueChanged += new System.EventHandler(this.ColorChanged);
            // 
            // trb_WhiteG
            // 
            this.trb_WhiteG.LargeChange = 15;
            this.trb_WhiteG.Location = new System.Drawing.Point(128, 144);
            this.trb_WhiteG.Maximum = 255;
            this.trb_WhiteG.Name = "trb_WhiteG";
            this.trb_WhiteG.Size = new System.Drawing.Size(226, 33);
            this.trb_WhiteG.TabIndex = 4;
            this.trb_WhiteG.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trb_WhiteG.ValueChanged += new System.EventHandler(this.ColorChanged);
            // 
            // trb_WhiteR
            // 
            this.trb_WhiteR.LargeChange = 15;
            this.trb_WhiteR.Location = new System.Drawing.Point(128, 119);
            this.trb_WhiteR.Maximum = 255;
            this.trb_WhiteR.Name = "trb_WhiteR";
            this.trb_WhiteR.Size = new System.Drawing.Size(226, 33);
            this.trb_WhiteR.TabIndex = 3;
            this.trb_WhiteR.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trb_WhiteR.ValueChanged += new System.EventHandler(this.ColorChanged);
            // 
            // trb_BlackB
            // 
            this.trb_BlackB.LargeChange = 15;
            this.trb_BlackB.Location = new System.Drawing.Point(128, 81);
            this.trb_BlackB.Maximum = 255;
            this.trb_BlackB.Name = "trb_BlackB";
            this.trb_BlackB.Size = new System.Drawing.Size(226, 33);
            this.trb_BlackB.TabIndex = 2;
            this.trb_BlackB.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trb_BlackB.ValueChanged += new System.EventHandler(this.ColorChanged);
            // 
            // trb_BlackG
            // 
            this.trb_BlackG.LargeChange = 15;
            this.trb_BlackG.Location = new System.Drawing.Point(128, 56);
            this.trb_BlackG.Maximum = 255;
            this.trb_BlackG.Name = "trb_BlackG";
            this.trb_BlackG.Size = new System.Drawing.Size(226, 33);
            this.trb_BlackG.TabIndex = 1;
            this.trb_BlackG.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trb_BlackG.ValueChanged += new System.EventHandler(this.ColorChanged);
            // 
            // trb_BlackR
            // 
            this.trb_BlackR.LargeChange = 15;
            this.trb_BlackR.Location = new System.Drawing.Point(128, 31);
            this.trb_BlackR.Maximum = 255;
            this.trb_BlackR.Name = "trb_BlackR";
            this.trb_BlackR.Size = new System.Drawing.Size(226, 33);
            this.trb_BlackR.TabIndex = 0;
            this.trb_BlackR.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trb_BlackR.ValueChanged += new System.EventHandler(this.ColorChanged);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(480, 536);
            this.ControlBox = false;
            this.Controls.Add(this.MainTab);
            this.Location = new System.Drawing.Point(0, 52);
            this.Menu = this.MainMenu;
            this.Name = "MainForm";
            this.Text = "こーどマネージャ 1.0";
            this.Closed += new System.EventHandler(this.MainForm_Closed);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
            this.MainTab.ResumeLayout(false);
            this.MainTab_Main.ResumeLayout(false);
            this.MainTab_Option.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region 鍵盤分析用

        /// <summary>
        /// 鍵盤に関する情報を保持するクラス
        /// </summary>
        private class PianoKey
        {

            #region private変数
            //
            // ピアノ鍵盤位置、状態に関する変数定義。
            //
            private int width;                          //鍵盤の横幅
            /// <summary>
            /// Width and height are the inner fill size; the outline drawn around them adds one
            /// border on each side.
            /// </summary>
            private int height;                         //鍵盤の縦幅
            private int border;                         //鍵盤の枠幅
            private int x;                              //鍵盤の横位置
            private int y;                              //鍵盤の縦位置
            /// <summary>
            /// Set for a key that has just been pressed in play mode; Render gives it pushColor,
            /// and PlayKeySound plays it and clears it.
            /// </summary>
            private bool pushed;                        //状態変数
            /// <summary>
            /// Marks the key as part of a chord or a mark-mode selection; Render uses checkColor
            /// unless Pushed is also set.
            /// </summary>
            private bool check;                         //コードでチェック
            /// <summary>
            /// Remembers whether the pointer was already on this key during the current drag, so
            /// the mouse handlers react only to a new entry.
            /// </summary>
            private bool laststate;                     //鍵に触れている状態を保持する変数。
            /// <summary>
            /// The key's resting colour, copied from blackColor or whiteColor when the key is
            /// built. Render also compares it with blackColor to tell black keys apart.
            /// </summary>
            private Color color;                        //鍵盤色
            private PianoKeyName name;                  //鍵盤名
            private Octave octave;                      //オクターブ名
            /// <summary>
            /// Made fresh and disposed within each Render call; between calls these fields refer to
            /// disposed objects.
            /// </summary>
            private Pen borderPen;                      //枠に関する情報を持つPen
            private SolidBrush keyBrush;                //鍵盤に関する情報を持つSolidBrush
            #endregion private変数

            #region セッタゲッタ

            //
            // 位置、大きさ、状態に関するセッター。
            // （べつに手動で代入しなくても、クラス内で処理すればいいじゃないか。）
            //
            private int Width
            {
                set { width = value; }
                get { return width; }
            }

            private int Height
            {
                set { height = value; }
                get { return height; }
            }

            private int Border
            {
                set { border = value; }
                get { return border; }
            }

            private int X
            {
                set { x = value; }
                get { return x; }
            }
            private int Y
            {
                set { y = value; }
                get { return y; }
            }

            /// <summary>
            /// Set by the mouse handlers in play mode and read by Render and PlayKeySound.
            /// </summary>
            public bool Pushed
            {
                set { pushed = value; }
                get { return pushed; }
            }
            /// <summary>
            /// Set by ChordCheck and the mark-mode mouse handlers; PlayCheckedKeySound sounds every
            /// key that has it.
            /// </summary>
            public bool Check
            {
                set { check = value; }
                get { return check; }
            }
            /// <summary>
            /// True while the pointer is on this key during a drag; also mirrors the mark after a
            /// mark-mode MouseDown.
            /// </summary>
            public bool LastState
            {
                set { laststate = value; }
                get { return laststate; }
            }
            

            /// <summary>
            /// Changing this alone does not repaint; the next Render picks it up.
            /// </summary>
            public Color Color
            {
                set { color = value; }
                get { return color; }
            }
            public PianoKeyName Name
            {
                set { name = value; }
                get { return name; }
            }
            public Octave Octave
            {
                set { octave = value; }
                get { return octave; }
            }

            #endregion

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="setX">鍵盤の横初期位置</param>
            /// <param name="setY">鍵盤の縦初期位置</param>
            /// <param name="setWidth">鍵盤の横幅（枠込みではない）</param>
            /// <param name="setHeight">鍵盤の横高さ（枠込みではない）</param>
            /// <param name="setBorder">鍵盤の枠幅</param>
            /// <param name="setName">鍵盤の名前</param>
            /// <param name="setOctave">オクターブ</param>
            /// <param name="setColor">鍵盤の色</param>
            public PianoKey(int setX, int setY, int setWidth, int setHeight, int setBorder, PianoKeyName setName, Octave setOctave, Color setColor)
            {
                // x and y are the top-left of the outline, and the fill starts one border further
                // in. For example, C One gets an outline at 0,0 of 30 × 126 and a 28 × 124 fill at
                // 1,1.
                x = setX;
                y = setY;
                width = setWidth;
                height = setHeight;
                border = setBorder;
                name = setName;
                octave = setOctave;
                color = setColor;
                pushed = false; // 押されていない
                check = false;  // チェックされていない
                laststate = false; // 状態なし
            }

            /// <summary>
            /// 描画処理
            /// </summary>
            public void Render()
            {
                //
                // 枠を描く
                //
                borderPen = new Pen(Color.Black, border);

                //
                // 状態を判断する
                //
                if (pushed) // 押されてるなら押された時用の色
                    keyBrush = new SolidBrush(MainForm.pushColor);
                else if(check) // 押されてないけど、チェックされてるならそれ用の色
                    keyBrush = new SolidBrush(MainForm.checkColor);
                else // 押されてないならデフォで言った鍵盤の色
                    keyBrush = new SolidBrush(color);

                //
                // 仮想バッファ内で、鍵盤を描く
                //
                MainForm.gd.DrawRectangle(borderPen, x, y, width + border * 2, height + border * 2);
                // Fill priority is Pushed, then Check, then the resting colour. A key is treated
                // as black when its colour equals the current blackColor, and it then gets one
                // extra pixel each way. For C sharp One that is a 17 × 77 fill at 21,1 inside an
                // 18 × 78 outline. Keys built with an earlier black colour get the plain white-key
                // size until KeyInitilize rebuilds them, and white keys coloured the same as
                // blackColor get the extra pixel too.
                if (color == MainForm.blackColor) //黒鍵の場合、白鍵が上に重ならないようにする
                    MainForm.gd.FillRectangle(keyBrush, x + border, y + border, width + 1, height + 1);
                else
                    MainForm.gd.FillRectangle(keyBrush, x + border, y + border, width, height);

                //
                // 描かれたものをとっとと処分
                //
                borderPen.Dispose();
                // Pen and brush are disposed after each key, because Render runs for all 24 keys
                // on every repaint.
                keyBrush.Dispose();
            }

            /// <summary>
            /// 鍵盤にマウスカーソルが乗ってるか判定する処理
            /// </summary>
            /// <param name="mouseX">マウス横位置</param>
            /// <param name="mouseY">マウス縦位置</param>
            /// <returns></returns>
            public bool CheckMouse(int mouseX,int mouseY)
            {
                // Both limits are strict, and the right and bottom limits do not add the border. C
                // One (x 0, width 28, height 124) therefore reacts to x 2 to 27 and y 2 to 123. C
                // sharp One (x 20, width 16, height 76) reacts to x 22 to 35 and y 2 to 75, so
                // points on or right beside an outline hit no key.
                if(mouseX > (x + border) && mouseX < (x + width))
                {
                    if (mouseY > (y + border) && mouseY < (y + height))                {
                        return true;
                    }
                }
                return false;

            }
        }

        #endregion 鍵盤

        #region ピアノ音関係

        /// <summary>
        /// ピアノキーの名前を定義。
        /// </summary>
        public enum PianoKeyName
        {
            /// <summary>
            /// ToString of these names is joined with an Octave name to form sound keys, wav file
            /// names and chord key names, so renaming a member changes those strings and the sound
            /// file each key looks for.
            /// </summary>
            Aflat, A, Asharp,
            Bflat, B, Bsharp,
            Cflat, C, Csharp,
            Dflat, D, Dsharp,
            Eflat, E, Esharp,
            Fflat, F, Fsharp,
            Gflat, G, Gsharp

        }

        /// <summary>
        /// オクターブを定義
        /// </summary>
        public enum Octave
        {
            /// <summary>
            /// ToString gives "One" or "Two", the suffix in every key string, for example
            /// "GsharpTwo".
            /// </summary>
            One, Two
        }

        /// <summary>
        /// UIスレッドで呼び出すためのデリゲート
        /// </summary>
        public delegate void UIThreadDelegate();
        #endregion
    }

}
