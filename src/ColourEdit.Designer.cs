namespace Veldazo
{
}
