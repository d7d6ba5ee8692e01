/*
 * Animation event names kept as public compile-time string constants, so they can serve as switch
 * case labels and are inlined into referencing code.
 */
namespace com.evlalix.fsm
{
    public static class AnimEventId
    {
        public const string  READY              = "ready";
        public const string  READY2             = "ready2";
        public const string  READY3             = "ready3";
        public const string  MOVE               = "move";
        public const string  HIT                = "hit";
        public const string  SUB                = "sub";
        public const string  SUB2               = "sub2";
        public const string  SUB3               = "sub3";
        public const string  FORWARD_START      = "forward_start";
        public const string  FORWARD_END        = "forward_end";
        /// <summary>
        /// The value is shortened to back_start, so it does not match the constant's name.
        /// </summary>
        public const string  BACKWARD_START     = "back_start";
        public const string  BACKWARD_END       = "back_end";
        /// <summary>
        /// Each sound event appends _sound to its base name, e.g. hit becomes hit_sound.
        /// </summary>
        public const string  READY_SOUND        = "ready_sound";
        public const string  MOVE_SOUND         = "move_sound";
        public const string  HIT_SOUND          = "hit_sound";
        /// <summary>
        /// The value is prehit with no underscore, unlike the constant name.
        /// </summary>
        public const string  PRE_HIT            = "prehit";
    }
    
}
