namespace GARLETOR_cMath
{
}
