using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ValtaRa
{
    /// <summary>
    /// The look of one person: which head, flesh, body and legs it wears from the screen
    /// manager's part sheets, their colours, and its body size. PersonAnimationPlayer draws it
    /// with the frames of Global.AnimationManager.
    /// </summary>
    class PersonAnimation : Animation
    {
        /// <summary>
        /// Layout of the part sheets: a head is a strip of head cells, HeadsPerColumn strips
        /// down a column of strips; a body (and flesh) is a block of three rows of BodyCells cells,
        /// BodiesPerColumn blocks down; legs are strips of LegCells cells, LegsPerColumn down. The
        /// They Live copies of heads and bodies sit TheyLiveOffsetY lower in the same sheets.
        /// </summary>
        const int HeadCells = 4, HeadsPerColumn = 64, BodyCells = 20, BodiesPerColumn = 16, LegCells = 16, LegsPerColumn = 64;
        const int TheyLiveOffsetY = 2048;

        Person person;

        /// <summary>
        /// Body size, the row of AnimationManager.FourPanelTypeFramework.
        /// </summary>
        public int Size;

        public int HeadSheetNumber, FleshSheetNumber, BodySheetNumber, LegSheetNumber;
        public int HeadSheetNumberTheyLive, BodySheetNumberTheyLive, LegSheetNumberTheyLive;

        /// <summary>
        /// Which head, flesh, body and legs in their sheets; UpdateFrames applies a change.
        /// </summary>
        public int HeadNumber, FleshNumber, BodyNumber, LegNumber;

        public Color HeadColor, FleshColor, BodyColor, LegColor;

        /// <summary>
        /// Clothes colours in the They Live view.
        /// </summary>
        public Color BodyColor2, LegColor2;

        public Vector2 HeadSize, BodySize, LegSize;

        /// <summary>
        /// Top-left corners of the parts' first cells in their sheets.
        /// </summary>
        public Vector2 headtopleft, fleshtopleft, bodytopleft, legtopleft;
        public Vector2 headtopleftTheyLive, bodytopleftTheyLive;

        public float SizeFactorX, SizeFactorY;

        /// <summary>
        /// Shadow scale divisor, larger for a smaller shadow.
        /// </summary>
        public float ShadowSize;
        public Rectangle ShadowSource;
        public Texture2D ShadowTexture;

        public bool DrawFlesh = true;

        /// <summary>
        /// Moves the head for this person's head art.
        /// </summary>
        public Vector2 HeadDrawOffset;

        /// <summary>
        /// Multiplier of each animation's frame time for this person, 1 by default.
        /// </summary>
        public float[] AnimationSpeedVariation = new float[AnimationManager.AnimationCount];

        int frameWidth, frameHeight;

        public PersonAnimation(int size, int headsheetnumber, int headnumber, Color headcolor, int fleshsheetnumber, int fleshnumber, Color fleshcolor,
            int bodysheetnumber, int bodynumber, Color bodycolor, int legsheetnumber, int legnumber, Color legcolor, Texture2D shadow, Person person)
            : base(null, 0.1f, true)
        {
            this.person = person;
            HeadSheetNumber = HeadSheetNumberTheyLive = headsheetnumber;
            FleshSheetNumber = fleshsheetnumber;
            BodySheetNumber = BodySheetNumberTheyLive = bodysheetnumber;
            LegSheetNumber = LegSheetNumberTheyLive = legsheetnumber;
            HeadNumber = headnumber;
            FleshNumber = fleshnumber;
            BodyNumber = bodynumber;
            LegNumber = legnumber;
            HeadColor = headcolor;
            FleshColor = fleshcolor;
            BodyColor = BodyColor2 = bodycolor;
            LegColor = LegColor2 = legcolor;
            ShadowTexture = shadow;
            for (int i = 0; i < AnimationSpeedVariation.Length; i++)
                AnimationSpeedVariation[i] = 1f;
            SetSize(size);
        }

        /// <summary>
        /// A person drawn from given textures (the van). The draw takes its parts from the screen
        /// manager's sheets by number, so the parts are those of number 0 in sheet 0, in the given
        /// colours; the body texture is kept as the Animation's texture.
        /// </summary>
        public PersonAnimation(int size, Texture2D head, Color headcolor, Texture2D flesh, Color fleshcolor, Texture2D body, Color bodycolor,
            Texture2D legs, Color legcolor, float frameTime, Texture2D shadow, Person person)
            : base(body, frameTime, true)
        {
            this.person = person;
            HeadColor = headcolor;
            FleshColor = fleshcolor;
            BodyColor = BodyColor2 = bodycolor;
            LegColor = LegColor2 = legcolor;
            ShadowTexture = shadow;
            for (int i = 0; i < AnimationSpeedVariation.Length; i++)
                AnimationSpeedVariation[i] = 1f;
            SetSize(size);
        }

        public Person Person
        {
            get { return person; }
        }

        /// <summary>
        /// Size of the person's frame, for its collision box and the height of its messages.
        /// </summary>
        public override int FrameWidth
        {
            get { return frameWidth; }
        }

        public override int FrameHeight
        {
            get { return frameHeight; }
        }

        /// <summary>
        /// Reads the part, frame and shadow sizes of the body size from the type framework.
        /// </summary>
        void SetSize(int size)
        {
            Size = size;
            float[] t = Global.AnimationManager.FourPanelTypeFramework[size];
            HeadSize = new Vector2(t[0], t[1]);
            BodySize = new Vector2(t[2], t[3]);
            LegSize = new Vector2(t[4], t[5]);
            frameWidth = (int)t[6];
            frameHeight = (int)t[7];
            SizeFactorX = t[8];
            SizeFactorY = t[9];
            ShadowSize = t[10];
            ShadowSource = new Rectangle((int)t[11], 0, (int)t[12], (int)t[13]);
            UpdateFrames();
        }

        /// <summary>
        /// Finds the parts' cells in their sheets from the part numbers.
        /// </summary>
        public void UpdateFrames()
        {
            headtopleft = new Vector2(HeadNumber / HeadsPerColumn * HeadCells * HeadSize.X, HeadNumber % HeadsPerColumn * HeadSize.Y);
            bodytopleft = new Vector2(BodyNumber / BodiesPerColumn * BodyCells * BodySize.X, BodyNumber % BodiesPerColumn * 3 * BodySize.Y);
            fleshtopleft = new Vector2(FleshNumber / BodiesPerColumn * BodyCells * BodySize.X, FleshNumber % BodiesPerColumn * 3 * BodySize.Y);
            legtopleft = new Vector2(LegNumber / LegsPerColumn * LegCells * LegSize.X, LegNumber % LegsPerColumn * LegSize.Y);
            headtopleftTheyLive = headtopleft + new Vector2(0, TheyLiveOffsetY);
            bodytopleftTheyLive = bodytopleft + new Vector2(0, TheyLiveOffsetY);
        }
    }
}
