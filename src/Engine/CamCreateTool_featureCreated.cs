/*
 * Internal unsafe callback receiving raw pointers to a CamCreateTool and its feature-created
 * arguments.
 */
namespace Daldatec.Engine
{
    internal unsafe delegate void CamCreateTool_featureCreated(CamCreateTool* sender, CamFeatureCreatedEventArgs* args);
}
