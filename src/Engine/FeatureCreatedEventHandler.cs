/*
 * Handler signature for feature-created notifications, taking the sender and a
 * FeatureCreatedEventArgs.
 */
namespace Daldatec.Engine
{
    public delegate void FeatureCreatedEventHandler(object sender, FeatureCreatedEventArgs args);
}
