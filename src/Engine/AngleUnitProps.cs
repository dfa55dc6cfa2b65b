/*
 * Holds three static AngleUnit slots (degree_, gon_, radian_). The static constructor clears them
 * and hands CleanUp to Api.RegisterForCleanUp, and CleanUp resets all three to null under
 * syncObject_.
 */
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
    internal sealed class AngleUnitProps // Properties Class
    {
        private static object syncObject_;
        private static Daldatec.Engine.AngleUnit degree_;
        private static Daldatec.Engine.AngleUnit gon_;
        private static Daldatec.Engine.AngleUnit radian_;

        /// <summary>
        /// The private constructor means no instance exists; only the static members are used.
        /// </summary>
        private AngleUnitProps() { }

        static AngleUnitProps()
        {
            // This must be set before CleanUp can run, because lock on a null object throws
            // ArgumentNullException.
            syncObject_ = new object();            
            degree_ = null;
            gon_ = null;
            radian_ = null;
            Daldatec.Internal.Engine.Api.RegisterForCleanUp(new Daldatec.Internal.Engine.CleanUpHandler(CleanUp));
        }

        internal static void CleanUp()
        {
            lock (syncObject_)
            {
                degree_ = null;
                gon_ = null;
                radian_ = null;
            }
        }

    }
}
