namespace sdlchempack_rt.Design
{
}
