namespace GARLETOR_ScalingMethods
{
}
