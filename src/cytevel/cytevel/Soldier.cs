public class Soldier : Unit
{
}
