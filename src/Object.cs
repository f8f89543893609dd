/*
 * Declares only the private per-instance state of the partial Object class: position, direction,
 * speed and depth values, four float limits, several colors, door and hold counters, animation
 * fields, and references to a level, a fight scene and holders, using XNA Framework types.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SDL2;


namespace ValtaRa
{
    partial class Object
    {
        private Vector2 position;
        private Vector2 direction;
        private float depth;
        private float speed;
        private float maxx;
        private float maxy;
        private float minx;
        private float miny;
        private Color color;
        private Color color1;
        private Color color2;
        private Color color3;
        /// <summary>
        /// Typed as this same class, so one instance can reference another; like every reference
        /// field here it is null until assigned.
        /// </summary>
        private Object controlsthisobject;
        private Vector2 drawoffset;
        private int holdframe;
        /// <summary>
        /// These flags start false until set.
        /// </summary>
        private bool isActive;
        private bool destroy;
        private bool isLiftable;
        private DoorState thisdoorstate;
        private int dooropenframe;
        private int doorclosedframe;
        private float openTime;
        private Color storedcolor;
        private Player heldbyplayer;
        private Person heldbyperson;
        private ObjectAnimation objectAnimation;
        private ObjectAnimation heldAnimation;
        private ObjectAnimation TheyLiveAnimation;
        private ObjectAnimationPlayer sprite;
        private int type;
        private Level level;
        private FightScene fightscene;
        private Rectangle localBounds;
        private string graphic;
        private Rectangle bounds;
        private Rectangle bounds2;
        private Texture2D luciteblockimage;
        private bool isPooled;
    }
}
