namespace GarveVel.Tests
{
}
