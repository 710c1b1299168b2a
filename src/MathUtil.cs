/*
 * Static helpers on UnityEngine.Random: a float or int drawn from a range, several distinct ints,
 * and a percentage check. The three range methods reseed the shared global generator from the
 * clock tick before drawing, so calls within one tick with the same arguments repeat results.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

public class MathUtil
{
    //浮点数
    public static float getRandomNum(float min, float max)
    {
        long tick = DateTime.Now.Ticks;
        Random.seed = (int) tick;
        float randNum = Random.Range(min, max);
        if (randNum > 0)
        {
            if (randNum.ToString().Length >= 3)
            {
                // Keeps the first three characters of the text form, so 3.14159 becomes "3.1"
                // (3.1) and 12.7 becomes "12." (12).
                randNum = float.Parse(randNum.ToString().Remove(3));
            }
        }
        else if (randNum < 0)
        {
            if ((-randNum).ToString().Length >= 3)
            {
                // Truncates the magnitude so the minus sign does not use up one of the three
                // characters.
                randNum = -1 * float.Parse((-randNum).ToString().Remove(3));
            }
        }

        return randNum;
    }

//整数
    public static int getRandomNum(int min, int max)
    {
        long tick = DateTime.Now.Ticks;
        Random.seed = (int) tick;
        int randNum = Random.Range(min, max);
        return randNum;
    }

    /// <summary>
    /// 获取不重复的许多个随机数
    /// </summary>
    /// <param name="min">随机数范围最小数，含</param>
    /// <param name="max">随机数范围最大数，不含</param>
    /// <param name="count">需要随机数数量</param>
    /// <returns></returns>
    public static int[] getRandomNums(int min, int max, int count)
    {
        if (count < 1)
        {
            return null;
        }
        // The range [min, max) must hold at least count distinct values; with min 0, max 5 and
        // count 6 this returns null.
        if (max-min < count)
        {
            return null;
        }

        //随机数种子
        long tick = DateTime.Now.Ticks;
        Random.seed = (int) tick;
        
        //结果容器
        int[] randomResult = new int[count];
        int arrylength = 0;
        while (arrylength < count)
        {
            var radInt = Random.Range(min, max);
            // Reaching i == arrylength means no filled slot matched, so the value is appended; a
            // match discards it and the loop draws again.
            for (int i = 0; i < arrylength + 1; i++)
            {
                if (i==arrylength)
                {
                    randomResult[arrylength++] = radInt;
                    break;
                }
                if(randomResult[i] == radInt)
                {
                    break;
                }
            }
        }

        return randomResult;
    }
    
    
    
    /// <summary>
    /// 随机概率是否成功，比如你希望有百分之20的概率成功，就填0.2
    /// </summary>
    /// <returns></returns>
    public static bool isProbalityTrue(float percent)
    {
        int same = 100;
        float yes = percent * same;
        // With percent 0.2, yes is 20; the integer draw gives 0 to 99, so 20 of 100 values
        // succeed.
        return Random.Range(0, same) < yes;
    }
}
