/*
 * Runs the car-select menu. Start loads saved cash and marks car 0 owned. NextCar and PreviousCar
 * switch which carList model is active and read its ownership flag from PlayerPrefs into carState.
 * BuyCar spends cash to set that flag, OnGUI redraws cash (not while paused), price and p1/p2 on
 * each pass, and levels load only for an owned car.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;

public class UIControl : MonoBehaviour
{
    public GameObject p1, p2;
    public GameObject CarPriceText;
    public GameObject[] carList;
    public int currentCar;
    /// <summary>
    /// 1 means owned and 0 means locked; PlayerPrefs.GetInt returns 0 for a car key that was never
    /// saved.
    /// </summary>
    public int carState = 1;
    /// <summary>
    /// Static, so the chosen index can still be read after this menu's scene is replaced.
    /// </summary>
    public static int carNumber = 0;
    private int curentColor;
    MyHelper myHelper = new MyHelper();
    /// <summary>
    /// Indexed by currentCar, so carList must not hold more entries than this array.
    /// </summary>
    public int[] carPrice = {0, 1000, 2000, 3000, 4000};
    public int cash;
	public Font textFont;
	private Text txtMoney;
	private Text txtCarMoney;
    private bool GameState;
    public GameObject UIMoney;

    private void Start()
    {
        cash = myHelper.getCash();
        PlayerPrefs.SetInt("car0", 1);
        currentCar = 0;
        txtMoney = UIMoney.GetComponent<Text>();
        txtCarMoney = CarPriceText.GetComponent<Text>();
        txtMoney.text = string.Empty + cash;
        txtMoney.font = textFont;
        txtCarMoney.font = textFont;
    }

    private void Update()
    {
    }
    public void GamePause()
    {
        // Pausing sets timeScale to 0, which freezes time-scaled updates; a second call restores
        // 1.
        GameState = !GameState;
        if (GameState)
        {
            Time.timeScale = 0;
            txtMoney.text = "Pause";
        }
        else
        {
            Time.timeScale = 1;
            txtMoney.text = "Contiune";
        }
    }

    void OnGUI()
    {
        if (!GameState)
            txtMoney.text = cash + string.Empty;
        txtCarMoney.text = string.Empty + carPrice[currentCar];
        if (carState == 1)
        {
            p1.SetActive(false);
            p2.SetActive(true);
        }
        else
        {
            p1.SetActive(true);
            p2.SetActive(false);
        }

    }
    public void NextCar()
    {


        currentCar++;


        // Wraps past the last car: with five cars, index 5 becomes 0.
        if (currentCar > (carList.Length - 1))
        {
            currentCar = 0;
        }

        for (int i = 0; i < (carList.Length); i++)
        {
            if (currentCar == i)
            {
                carList[i].SetActive(true);
            }
            else
            {
                carList[i].SetActive(false);
            }
        }
        UIControl.carNumber = currentCar;

        carState = PlayerPrefs.GetInt("car" + currentCar);

    }
    public void PreviousCar()
    {
        currentCar--;


        // Wraps the other way: from 0, index -1 becomes carList.Length - 1.
        if (currentCar < 0)
        {
            currentCar = carList.Length - 1;
        }

        for (int i = 0; i < (carList.Length); i++)
        {
            if (currentCar == i)
            {
                carList[i].SetActive(true);
            }
            else
            {
                carList[i].SetActive(false);
            }
        }
        UIControl.carNumber = currentCar;
        carState = PlayerPrefs.GetInt("car" + currentCar);
    }
    public void SetCar(int color)
    {
        // Changes only the index; carState and the visible model stay as they were.
        currentCar = color;
    }

    public void GameRate()
    {
        string url = "market://details?id=com.cylalia.racingcar2";
        Application.OpenURL(url);
    }


    public void OpenLevel()
    {
        if (carState == 1)
        {
            Application.LoadLevel(1);
        }

    }

    public void StartGame()
    {
        if (carState == 1)
        {
            Application.LoadLevel("Level");

        }
    }
    public void QuitGame()
    {
        Application.Quit();
    }

    public void BuyCar()
    {
        // Cash must cover the price: with 1000 cash, the 1000-priced car can be bought.
        if (cash >= carPrice[currentCar] && carState == 0)
        {
            PlayerPrefs.SetInt("car" + currentCar, 1);
            // Passes the negated price, then rereads cash from myHelper rather than computing it
            // here.
            myHelper.setCash(-1 * carPrice[currentCar]);
            cash = myHelper.getCash();
            carState = 1;


        }


    }
}
