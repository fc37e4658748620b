/// <summary>
/// Integer codes that Cleaner_moving compares with Add_Environment.pretype to choose its wrap rule.
/// </summary>
[System.Serializable]
public enum add_state
{
	add_stop_train01 = 0,
	add_stop_train02 = 1,
	add_no_coin_moving_train = 2,
	add_random_train = 3,
	add_coin_island = 4,
	add_coin_train_one = 5,
	add_coin_train = 6,
	add_coin_moving_train = 7 ,
	no_add = 8,
	add_shop_in = 9,
	moving_cleaner = 10,
	no_add_shop = 11
}
