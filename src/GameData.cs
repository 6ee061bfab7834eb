namespace WelbeVel
{
    public class GameData : Singleton<GameData>
    {
        public int money;

        public void AddMoney(int amount)
        {
            money += amount;
        }
    }
}
