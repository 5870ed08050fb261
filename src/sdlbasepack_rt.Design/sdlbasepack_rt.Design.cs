namespace sdlbasepack_rt.Design
{
}
