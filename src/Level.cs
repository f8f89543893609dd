using Microsoft.Xna.Framework.Content;

namespace ValtaRa
{
    /// <summary>
    /// The campaign map and the fight being played on it. The map holds a point per fight, the
    /// cursor that walks between them and the players' fighter choice; choosing a point builds that
    /// fight, which runs until it is won, lost or left, and then the map comes back. This part
    /// holds the level's settings; the map and the fights are in the other part (with
    /// GameplayScreen), which needs the gameplay classes.
    /// </summary>
    partial class Level
    {
        ContentManager content;
        GameState? currentstate;
        int score;
        int activefightindex;
        bool analyzeron;
        float zoom = 1.0f;
        float freezoom = 4.0f;
        float maptexturezoom = 4.0f;

        /// <summary>
        /// Loads the map's and the fights' art and sound; emptied when the level is disposed.
        /// </summary>
        public ContentManager Content
        {
            get { return content; }
        }

        /// <summary>
        /// GameState.fight while a fight runs; null while the map shows.
        /// </summary>
        public GameState? CurrentState
        {
            get { return currentstate; }
        }

        public int Score
        {
            get { return score; }
            set { score = value; }
        }

        /// <summary>
        /// The fight the cursor chose, or the fight being played.
        /// </summary>
        public int ActiveFightIndex
        {
            get { return activefightindex; }
            set { activefightindex = value; }
        }

        /// <summary>
        /// Scale the sprites' animation players take on; the fights draw them unscaled and zoom
        /// the whole scene with FreeZoom.
        /// </summary>
        public float Zoom
        {
            get { return zoom; }
        }

        /// <summary>
        /// The fight's camera zoom; each fight sets its own when it is built.
        /// </summary>
        public float FreeZoom
        {
            get { return freezoom; }
            set { freezoom = value; }
        }

        /// <summary>
        /// Screen pixels per map unit.
        /// </summary>
        public float MapTextureZoom
        {
            get { return maptexturezoom; }
        }

        /// <summary>
        /// While on, the cursor does not move; the cursor's X (or the B key) turns it off.
        /// </summary>
        public bool AnalyzerOn
        {
            get { return analyzeron; }
            set { analyzeron = value; }
        }

        /// <summary>
        /// Players hurt one another when friendly fire is on in the options.
        /// </summary>
        public bool CanHurtOtherPlayers
        {
            get { return Global.friendlyfireon; }
        }
    }
}
