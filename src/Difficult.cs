/*
 * Picks what each plat gets by calling PlatData.InitPlatData with a number chosen from the game
 * level and the depth deep. GetPlat maps the level to a group key and builds that group's
 * PlatDetailData table on first use. It caches the table in the static m_Data, and SetPlat then
 * draws a random entry from the band for the depth; depth 0 skips the tables. ChangePlatToTarget
 * calls RemoveAllPlat on the plat and then runs GetPlat. PlatNum returns a count per level, and
 * MustRainbowColor returns 1, -1 or 0 per level and depth. The private GetLevel_*_plat methods
 * split the draw by fixed percentages that change with depth.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 游戏难度算法 添加了游戏等级关卡（根据游戏关卡设置）
/// </summary>
public class Difficult {

    /// <summary>
    /// One table of depth bands for a single level group, plus the lastList fallback that lives
    /// with that table in the static cache.
    /// </summary>
    private class PlatDetailData {
        /// <summary>
        /// Each band lists candidate first arguments for PlatData.InitPlatData, and SetPlat picks
        /// one with equal odds, so {12, 14} gives each half the draws. The band names are offset
        /// from the depth tests in SetPlat: level_1_5 serves deep below 5, level_6_10 serves deep 5
        /// to 9, and so on up to level_26_28 for deep 25 and above.
        /// </summary>
        public int[] level_1_5;
        public int[] level_6_10;
        public int[] level_11_15;
        public int[] level_16_20;
        public int[] level_21_22;
        public int[] level_23_25;
        public int[] level_26_28;
        // Set after a pick to the next band when that one is filled, and kept across calls, so a null
        // band falls back to the last filled one.
        private int[] lastList;

        /// <summary>
        /// Picks from list by comparing random against rising thresholds instead of using a uniform
        /// index. With two entries the threshold starts at 50: random 30 picks list[0], while
        /// random 70 moves index to 1 and the threshold to 100, which picks list[1]. With one entry
        /// the threshold is 100, so any random up to 100 picks list[0].
        /// </summary>
        private void CheckList(int[] list, int random, Plat plat) {
            //是否通过整体平分的方式
            float threshold = 0;
            int index = 0;
            // 100 / list.Length is integer division done before FloorToInt, so three entries give
            // 33. An empty list throws DivideByZeroException here.
            threshold = Mathf.FloorToInt(100 / list.Length);
            index = 0;
            while (threshold <= 100) {
                if (random <= threshold) {
                    PlatData.InitPlatData(list[index], -1, plat);
                    return;
                }
                index++;
                threshold *= index + 1;
            }
            // Reached when the threshold passes 100 before random falls under it. The method logs
            // a warning and falls back to a uniform pick.
            Debug.LogWarning("没有获取到相应的平台");
            PlatData.InitPlatData(list[UnityEngine.Random.Range(0, list.Length)], -1, plat);

        }
        /// <summary>
        /// Passes -1 as the second argument on every pick. After picking, each branch except the
        /// last stores the next band in lastList when that band is filled. Example for group "1-5":
        /// deep 3 picks 6 and stores level_6_10; deep 7 picks 6 and stores {7}; deep 12 picks 7 and
        /// leaves lastList alone because level_16_20 is null; deep 16 then picks 7 from lastList.
        /// </summary>
        public void SetPlat(Plat plat, int deep) {
            int[] list = null;
            // level_1_5 is read without a null check, so every table must fill it, and each table
            // in GetPlat does. Negative deep also lands in this branch, because GetPlat only
            // intercepts deep 0.
            if (deep < 5) {
                list = this.level_1_5;
                // Random.Range with int arguments excludes the upper bound, so the index runs from
                // 0 to Length - 1.
                PlatData.InitPlatData(list[UnityEngine.Random.Range(0, list.Length)], -1, plat);
                if (this.level_6_10 != null)
                    lastList = this.level_6_10;
            } else if (deep < 10) {
                list = this.level_6_10;
                // A null band needs an earlier call at a lower depth on this same cached table to
                // have set lastList. If no such call happened, list stays null and list.Length
                // throws.
                if (list == null)
                    list = lastList;
                PlatData.InitPlatData(list[UnityEngine.Random.Range(0, list.Length)], -1, plat);
                if (this.level_11_15 != null)
                    lastList = this.level_11_15;
            } else if (deep < 15) {
                list = this.level_11_15;
                if (list == null)
                    list = lastList;
                PlatData.InitPlatData(list[UnityEngine.Random.Range(0, list.Length)], -1, plat);
                if (this.level_16_20 != null)
                    lastList = this.level_16_20;
            } else if (deep < 20) {
                list = this.level_16_20;
                if (list == null)
                    list = lastList;
                PlatData.InitPlatData(list[UnityEngine.Random.Range(0, list.Length)], -1, plat);
                if (this.level_21_22 != null)
                    lastList = this.level_21_22;
            } else if (deep < 22) {
                list = this.level_21_22;
                if (list == null)
                    list = lastList;
                PlatData.InitPlatData(list[UnityEngine.Random.Range(0, list.Length)], -1, plat);
                if (this.level_23_25 != null)
                    lastList = this.level_23_25;
            } else if (deep < 25) {
                list = this.level_23_25;
                if (list == null)
                    list = lastList;
                PlatData.InitPlatData(list[UnityEngine.Random.Range(0, list.Length)], -1, plat);
                if (this.level_26_28 != null)
                    lastList = this.level_26_28;
            } else {
                // Deep 25 and above; there is no deeper band to store in lastList.
                list = this.level_26_28;
                if (list == null)
                    list = lastList;
                PlatData.InitPlatData(list[UnityEngine.Random.Range(0, list.Length)], -1, plat);
            }
        }
    }

    /// <summary>
    /// Cache of per-level-group tables, keyed by the group label assigned to type in GetPlat. It is
    /// filled lazily on first use and never cleared, so editing a table below takes effect only
    /// after a reload.
    /// </summary>
    static Dictionary<string, PlatDetailData> m_Data = new Dictionary<string, PlatDetailData>();

	/// <summary>
	/// Plats the number.
	/// </summary>
	/// <returns>The number.</returns>
	/// <param name="level">Level.</param>
	public static int PlatNum(int level)
	{
        // Level 0 gives 17 when GameManager.value.activeJumpPlat is set and 5 otherwise, and level
        // 1 gives 7. Levels 2 to 14 give 15, 15 to 29 give 20, 30 to 59 give 25, and 60 upward
        // give 28. A negative level goes to default and returns 15.
        switch (level) {
            case 0:
                return GameManager.value.activeJumpPlat ? 17 : 5;
            case 1:
                return 7;
            default:
                if (level <= 14) {
                    return 15;
                } else if (level <= 29) {
                    return 20;
                } else if (level <= 59) {
                    return 25;
                }
                return 28;
        }
	}

	/// <summary>
	/// Changes the plat to target.
	/// </summary>
	public static void ChangePlatToTarget(Plat plat, int level, int deep)
	{
		// Order matters: RemoveAllPlat runs first and GetPlat then sets up the plat. If the calls
		// were reversed, the reset would come after the new data.
		plat.RemoveAllPlat();
		GetPlat(plat, level, deep);
	}

	/// <summary>
	/// Gets the plat.
	/// </summary>
	public static void GetPlat (Plat plat, int level, int deep)
	{
		// Depth 0 skips the tables and passes 0 as both arguments, where SetPlat always passes -1.
		if (deep == 0) {
			PlatData.InitPlatData (0, 0, plat);
			return;
		}
        string type = null;
        PlatDetailData detail;
        // Each key names levels one higher than the values tested: levels 0 to 4 use "1-5", level
        // 5 uses "6", 6 uses "7", 7 to 9 use "8-10", and so on. The exception is "70+", which
        // covers level 70 and above.
        if (level <= 4) {
            type = "1-5";
            // The table is built once per key and cached. Later calls reuse the same instance,
            // including its lastList, so the fallback state carries over between separate runs in
            // the same group.
            if (!m_Data.ContainsKey(type)) {
                detail = new PlatDetailData();
                // Only three bands are filled for this group, so a depth of 15 or more reaches a
                // null band and SetPlat falls back to the last band filled. Only levels 60 and above
                // fill all seven bands.
                detail.level_1_5 = new int[] { 6 };
                detail.level_6_10 = new int[] { 6 };
                detail.level_11_15 = new int[] { 7 };
                m_Data.Add(type, detail);
            }
        } else if (level <= 5) {
            type = "6";
            if (!m_Data.ContainsKey(type)) {
                detail = new PlatDetailData();
                detail.level_1_5 = new int[] { 6, 7 };
                detail.level_6_10 = new int[] { 7 };
                detail.level_11_15 = new int[] { 12 };
                m_Data.Add(type, detail);
            }
        } else if (level <= 6) {
            type = "7";
            if (!m_Data.ContainsKey(type)) {
                detail = new PlatDetailData();
                detail.level_1_5 = new int[] { 7 };
                detail.level_6_10 = new int[] { 12 };
                detail.level_11_15 = new int[] { 12 };
                m_Data.Add(type, detail);
            }
        } else if (level <= 9) {
            type = "8-10";
            if (!m_Data.ContainsKey(type)) {
                detail = new PlatDetailData();
                detail.level_1_5 = new int[] { 7 };
                detail.level_6_10 = new int[] { 12 };
                detail.level_11_15 = new int[] { 12 };
                m_Data.Add(type, detail);
            }
        } else if (level <= 10) {
            type = "11";
            if (!m_Data.ContainsKey(type)) {
                detail = new PlatDetailData();
                detail.level_1_5 = new int[] { 7 };
                detail.level_6_10 = new int[] { 7, 12 };
                detail.level_11_15 = new int[] { 12, 14 };
                m_Data.Add(type, detail);
            }
        } else if (level <= 14) {
            type = "12-15";
            if (!m_Data.ContainsKey(type)) {
                detail = new PlatDetailData();
                detail.level_1_5 = new int[] { 7, 8, 9 };
                detail.level_6_10 = new int[] { 9, 10 };
                detail.level_11_15 = new int[] { 2, 3 };
                // This group fills four bands. Deep 20 and above therefore picks from lastList,
                // which the deep 10 to 14 call set to this {2}.
                detail.level_16_20 = new int[] { 2 };
                m_Data.Add(type, detail);
            }
        } else if (level <= 15) {
            type = "16";
            if (!m_Data.ContainsKey(type)) {
                detail = new PlatDetailData();
                detail.level_1_5 = new int[] { 7, 12 };
                detail.level_6_10 = new int[] { 12, 14 };
                detail.level_11_15 = new int[] { 8, 15 };
                detail.level_16_20 = new int[] { 13, 15 };
                m_Data.Add(type, detail);
            }
        } else if (level <= 17) {
            type = "17-18";
            if (!m_Data.ContainsKey(type)) {
                detail = new PlatDetailData();
                detail.level_1_5 = new int[] { 7 };
                detail.level_6_10 = new int[] { 7, 8 };
                detail.level_11_15 = new int[] { 12 };
                detail.level_16_20 = new int[] { 0, 8 };
                m_Data.Add(type, detail);
            }
        } else if (level <= 19) {
            type = "19-20";
            if (!m_Data.ContainsKey(type)) {
                detail = new PlatDetailData();
                detail.level_1_5 = new int[] { 12 };
                detail.level_6_10 = new int[] { 0, 12 };
                detail.level_11_15 = new int[] { 12, 14 };
                detail.level_16_20 = new int[] { 13, 15 };
                m_Data.Add(type, detail);
            }
        } else if (level <= 24) {
            type = "21-25";
            if (!m_Data.ContainsKey(type)) {
                detail = new PlatDetailData();
                detail.level_1_5 = new int[] { 12 };
                detail.level_6_10 = new int[] { 12, 14 };
                detail.level_11_15 = new int[] { 8, 15 };
                detail.level_16_20 = new int[] { 9, 10 };
                m_Data.Add(type, detail);
            }
        } else if (level <= 29) {
            type = "26-30";
            if (!m_Data.ContainsKey(type)) {
                detail = new PlatDetailData();
                detail.level_1_5 = new int[] { 12 };
                detail.level_6_10 = new int[] { 12, 14 };
                detail.level_11_15 = new int[] { 9, 10 };
                detail.level_16_20 = new int[] { 0, 10 };
                m_Data.Add(type, detail);
            }
        } else if (level <= 34) {
            type = "31-35";
            if (!m_Data.ContainsKey(type)) {
                detail = new PlatDetailData();
                detail.level_1_5 = new int[] { 12, 14 };
                detail.level_6_10 = new int[] { 12, 14 };
                detail.level_11_15 = new int[] { 12 };
                detail.level_16_20 = new int[] { 13, 10 };
                detail.level_21_22 = new int[] { 0, 10 };
                // Groups "31-35" through "56-60" fill six bands. The deep 20 to 21 call sets
                // lastList to level_23_25, so deep 25 and above reuses it.
                detail.level_23_25 = new int[] { 16, 10 };
                m_Data.Add(type, detail);
            }
        } else if (level <= 39) {
            type = "36-40";
            if (!m_Data.ContainsKey(type)) {
                detail = new PlatDetailData();
                detail.level_1_5 = new int[] { 12, 14 };
                detail.level_6_10 = new int[] { 12 };
                detail.level_11_15 = new int[] { 13, 10 };
                detail.level_16_20 = new int[] { 0, 10 };
                detail.level_21_22 = new int[] { 16, 10 };
                detail.level_23_25 = new int[] { 11, 10 };
                m_Data.Add(type, detail);
            }
        } else if (level <= 44) {
            type = "41-45";
            if (!m_Data.ContainsKey(type)) {
                detail = new PlatDetailData();
                detail.level_1_5 = new int[] { 12, 14 };
                detail.level_6_10 = new int[] { 12 };
                detail.level_11_15 = new int[] { 13, 10 };
                detail.level_16_20 = new int[] { 0, 10 };
                detail.level_21_22 = new int[] { 16, 10 };
                detail.level_23_25 = new int[] { 0, 1 };
                m_Data.Add(type, detail);
            }
        } else if (level <= 49) {
            type = "46-50";
            if (!m_Data.ContainsKey(type)) {
                detail = new PlatDetailData();
                detail.level_1_5 = new int[] { 12, 14 };
                detail.level_6_10 = new int[] { 13, 15 };
                detail.level_11_15 = new int[] { 13, 15 };
                detail.level_16_20 = new int[] { 15, 16 };
                detail.level_21_22 = new int[] { 10, 11 };
                detail.level_23_25 = new int[] { 2 };
                m_Data.Add(type, detail);
            }
        } else if (level <= 54) {
            type = "51-55";
            if (!m_Data.ContainsKey(type)) {
                detail = new PlatDetailData();
                detail.level_1_5 = new int[] { 12, 14 };
                detail.level_6_10 = new int[] { 13, 15 };
                detail.level_11_15 = new int[] { 15, 16 };
                detail.level_16_20 = new int[] { 10, 11 };
                detail.level_21_22 = new int[] { 2 };
                detail.level_23_25 = new int[] { 2, 3 };
                m_Data.Add(type, detail);
            }
        } else if (level <= 59) {
            type = "56-60";
            if (!m_Data.ContainsKey(type)) {
                detail = new PlatDetailData();
                detail.level_1_5 = new int[] { 14, 18 };
                detail.level_6_10 = new int[] { 15, 11 };
                detail.level_11_15 = new int[] { 1, 2 };
                detail.level_16_20 = new int[] { 3, 2 };
                detail.level_21_22 = new int[] { 2, 3 };
                detail.level_23_25 = new int[] { 4 };
                m_Data.Add(type, detail);
            }
        } else if (level <= 64) {
            type = "61-65";
            if (!m_Data.ContainsKey(type)) {
                detail = new PlatDetailData();
                detail.level_1_5 = new int[] { 15, 11 };
                detail.level_6_10 = new int[] { 11, 15 };
                detail.level_11_15 = new int[] { 3, 2 };
                detail.level_16_20 = new int[] { 3, 4 };
                detail.level_21_22 = new int[] { 2, 3 };
                detail.level_23_25 = new int[] { 5 };
                detail.level_26_28 = new int[] { 3, 4 };
                m_Data.Add(type, detail);
            }
        } else if (level <= 69) {
            type = "66-70";
            if (!m_Data.ContainsKey(type)) {
                detail = new PlatDetailData();
                detail.level_1_5 = new int[] { 14, 18 };
                detail.level_6_10 = new int[] { 15, 11 };
                detail.level_11_15 = new int[] { 3, 2 };
                detail.level_16_20 = new int[] { 3, 4 };
                detail.level_21_22 = new int[] { 2, 3 };
                detail.level_23_25 = new int[] { 5 };
                detail.level_26_28 = new int[] { 4, 3 };
                m_Data.Add(type, detail);
            }
        } else {
            type = "70+";
            if (!m_Data.ContainsKey(type)) {
                detail = new PlatDetailData();
                detail.level_1_5 = new int[] { 14, 18 };
                detail.level_6_10 = new int[] { 15, 11 };
                detail.level_11_15 = new int[] { 3, 2 };
                detail.level_16_20 = new int[] { 3, 4 };
                detail.level_21_22 = new int[] { 3, 4 };
                detail.level_23_25 = new int[] { 5 };
                detail.level_26_28 = new int[] { 5, 4 };
                m_Data.Add(type, detail);
            }
        }
        if (type != null) {
            // The pick runs on the cached table for this key, so any lastList update stays in
            // place for the next call in the same level group.
            m_Data[type].SetPlat(plat, deep);
        } else {
            Debug.LogWarning("平台申请错误 " + level + "|" + deep);
        }
    }

	/// <summary>
	/// 颜色平衡
	/// </summary>
	public static int MustRainbowColor(int level, int deep)
	{
		// The depths that get 1 or -1 depend on the level group. Example: level 8 returns -1 for
		// deep 9, 1 for deep 12 and 0 for deep 14.
		if (level <= 5) {
			if (deep == 10 || deep == 12) {		
				// Level groups here are 0..5, 6, 7..10, 11..20 and so on. These boundaries are one
				// higher than the groups in GetPlat, so level 5 falls under "6" there but under
				// the first group here.
				return 1;
			} else if (deep == 11 || deep == 13) {
				return -1;
			}
		} else if (level <= 6) {
			// Levels 6 and 7 to 10 use the same depths: even deep from 6 to 12 gives 1 and odd
			// deep from 7 to 13 gives -1.
			if (deep == 6 || deep == 8) {
				return 1;
			}
			if (deep == 10 || deep == 12) {
				return 1;
			} else if (deep == 11 || deep == 7 || deep == 9 || deep == 13) {
				return -1;
			}
		} else if (level <= 10) {
			if (deep == 6 || deep == 8) {
				return 1;
			}
			if (deep == 10 || deep == 12) {
				return 1;
			} else if (deep == 11 || deep == 7 || deep == 9 || deep == 13) {
				return -1;
			}
		} else if (level <= 20) {
			// Levels 11 to 30 share this pattern: even deep from 10 to 18 gives 1 and odd deep
			// from 11 to 19 gives -1.
			if (deep == 10 || deep == 12 || deep == 14) {
				return 1;
			}
			if (deep == 16 || deep == 18) {
				return 1;
			} else if (deep == 11 || deep == 13 || deep == 15 || deep == 17 || deep == 19) {
				return -1;
			}
		} else if (level <= 25) {
			if (deep == 10 || deep == 12 || deep == 14) {
				return 1;
			}
			if (deep == 16 || deep == 18) {
				return 1;
			} else if (deep == 11 || deep == 13 || deep == 15 || deep == 17 || deep == 19) {
				return -1;
			}
		} else if (level <= 30) {
			if (deep == 10 || deep == 12 || deep == 14) {
				return 1;
			}
			if (deep == 16 || deep == 18) {
				return 1;
			} else if (deep == 11 || deep == 13 || deep == 15 || deep == 17 || deep == 19) {
				return -1;
			}
		} else if (level <= 35) {
			// From level 31 on, each group uses 10, 12, 14, 20, 22 and 24 for 1 and 11, 13, 15,
			// 21, 23 and 25 for -1, so deep 16 to 19 returns 0.
			if (deep == 10 || deep == 12 || deep == 14) {
				return 1;
			}
			if (deep == 20 || deep == 22 || deep == 24) {
				return 1;
			} else if (deep == 11 || deep == 13 || deep == 15 || deep == 21 || deep == 23 || deep == 25) {
				return -1;
			}
		} else if (level <= 40) {
			if (deep == 10 || deep == 12 || deep == 14) {
				return 1;
			}
			if (deep == 20 || deep == 22 || deep == 24) {
				return 1;
			} else if (deep == 11 || deep == 13 || deep == 15 || deep == 21 || deep == 23 || deep == 25) {
				return -1;
			}
		} else if (level <= 45) {
			if (deep == 10 || deep == 12 || deep == 14) {
				return 1;
			}
			if (deep == 20 || deep == 22 || deep == 24) {
				return 1;
			} else if (deep == 11 || deep == 13 || deep == 15 || deep == 21 || deep == 23 || deep == 25) {
				return -1;
			}
		} else if (level <= 50) {
			if (deep == 10 || deep == 12 || deep == 14) {
				return 1;
			}
			if (deep == 20 || deep == 22 || deep == 24) {
				return 1;
			} else if (deep == 11 || deep == 13 || deep == 15 || deep == 21 || deep == 23 || deep == 25) {
				return -1;
			}
		} else if (level <= 55) {
			if (deep == 10 || deep == 12 || deep == 14) {
				return 1;
			}
			if (deep == 20 || deep == 22 || deep == 24) {
				return 1;
			} else if (deep == 11 || deep == 13 || deep == 15 || deep == 21 || deep == 23 || deep == 25) {
				return -1;
			}
		} else if (level <= 60) {
			if (deep == 10 || deep == 12 || deep == 14) {
				return 1;
			}
			if (deep == 20 || deep == 22 || deep == 24) {
				return 1;
			} else if (deep == 11 || deep == 13 || deep == 15 || deep == 21 || deep == 23 || deep == 25) {
				return -1;
			}
		} else if (level <= 65) {
			if (deep == 10 || deep == 12 || deep == 14) {
				return 1;
			}
			if (deep == 20 || deep == 22 || deep == 24) {
				return 1;
			} else if (deep == 11 || deep == 13 || deep == 15 || deep == 21 || deep == 23 || deep == 25) {
				return -1;
			}
		} else if (level <= 70) {
			if (deep == 10 || deep == 12 || deep == 14) {
				return 1;
			}
			if (deep == 20 || deep == 22 || deep == 24) {
				return 1;
			} else if (deep == 11 || deep == 13 || deep == 15 || deep == 21 || deep == 23 || deep == 25) {
				return -1;
			}
		} else {
			if (deep == 10 || deep == 12 || deep == 14) {
				return 1;
			}
			if (deep == 20 || deep == 22 || deep == 24) {
				return 1;
			} else if (deep == 11 || deep == 13 || deep == 15 || deep == 21 || deep == 23 || deep == 25) {
				return -1;
			}
		}
		// Any depth not listed for its group returns 0; for level 5 and below that means every
		// deep outside 10 to 13.
		return 0;
	}


	/// <summary>
	/// Gets the level_common_plat.
	/// </summary>
	/// <param name="plat">Plat.</param>
	/// <param name="deep">Deep.</param>
	private static void GetLevel_common_plat (Plat plat, int deep)
	{
		// Random.Range(1, 101) yields 1 to 100, so each threshold reads as a percentage. Below
		// depth 40 the draw gives 3 for 40%, 2 for 30%, 4 for 20% and 1 for 10%; random 85, for
		// example, falls past 70 but not past 90 and gives 4.
		int random = 0;
		// Zero and negative depths give 0 without drawing.
		if (deep < 1) {
			PlatData.InitPlatData (0, -1, plat);
			return;
		} else if (deep < 40) {
			random = Random.Range (1, 101);
			if (random <= 40) {
				PlatData.InitPlatData (3, -1, plat);
			} else if (random <= 70) {
				PlatData.InitPlatData (2, -1, plat);
			} else if (random <= 90) {
				PlatData.InitPlatData (4, -1, plat);
			} else {
				PlatData.InitPlatData (1, -1, plat);
			}
		} else {
			// From depth 40 the draw gives 4 for 45%, 3 for 20% and 5 for 35%.
			random = Random.Range (1, 101);
			if (random <= 45) {
				PlatData.InitPlatData(4, -1, plat);
			} else if (random <= 65) {
				PlatData.InitPlatData(3, -1, plat);
			} else {
				PlatData.InitPlatData(5, -1, plat);
			}
		}
	}

	/// <summary>
	/// Gets the level_5_plat.
	/// </summary>
	/// <param name="plat">Plat.</param>
	/// <param name="deep">Deep.</param>
	private static void GetLevel_5_plat (Plat plat, int deep)
	{
		int random = 0;
		// Depths below 4 give 0 without drawing. Below 80 the split is 3 for 30%, 2 for 50%, 4 for
		// 10% and 1 for 10%.
		if (deep < 4) {
			PlatData.InitPlatData (0, -1, plat);
			return;
		} else if (deep < 80) {
			random = Random.Range (1, 101);
			if (random <= 30) {
				PlatData.InitPlatData (3, -1, plat);
			} else if (random <= 80) {
				PlatData.InitPlatData (2, -1, plat);
			} else if (random <= 90) {
				PlatData.InitPlatData (4, -1, plat);
			} else {
				PlatData.InitPlatData (1, -1, plat);
			}
		} else {
			// From depth 80 the split is 4 for 45%, 3 for 30% and 5 for 25%.
			random = Random.Range (1, 101);
			if (random <= 45) {
				PlatData.InitPlatData(4, -1, plat);
			} else if (random <= 75) {
				PlatData.InitPlatData(3, -1, plat);
			} else {
				PlatData.InitPlatData(5, -1, plat);
			}
		}
	}

	/// <summary>
	/// Gets the level_4_plat.
	/// </summary>
	/// <param name="plat">Plat.</param>
	/// <param name="deep">Deep.</param>
	private static void GetLevel_4_plat (Plat plat, int deep)
	{
		int random = 0;
		if (deep < 4) {
			PlatData.InitPlatData (0, -1, plat);
			return;
		} else if (deep < 40) {
			// From depth 4 to 39 the split is 2 and 1 at 50% each.
			random = Random.Range (1, 101);
			if (random <= 50) {
				PlatData.InitPlatData (2, -1, plat);
			} else {
				PlatData.InitPlatData (1, -1, plat);
			}
		} else if(deep < 60){
			// From depth 40 to 59 the split is 3 for 30%, 2 for 50%, 4 for 10% and 1 for 10%.
			random = Random.Range (1, 101);
			if (random <= 30) {
				PlatData.InitPlatData (3, -1, plat);
			} else if (random <= 80) {
				PlatData.InitPlatData (2, -1, plat);
			} else if (random <= 90) {
				PlatData.InitPlatData (4, -1, plat);
			} else {
				PlatData.InitPlatData (1, -1, plat);
			}
		} else {
			// From depth 60, random 1 to 5 gives 4 and the other 95% gives 5.
			random = Random.Range (1, 101);
			if (random <= 5) {
				PlatData.InitPlatData (4, -1, plat);
			} else {
				PlatData.InitPlatData (5, -1, plat);
			}
		}
	}

	/// <summary>
	/// Gets the level_3_plat.
	/// </summary>
	/// <param name="plat">Plat.</param>
	/// <param name="deep">Deep.</param>
	private static void GetLevel_3_plat (Plat plat, int deep)
	{
		int random = 0;
		if (deep < 4) {
			PlatData.InitPlatData (0, -1, plat);
			return;
		} else if (deep < 50)  {
			// From depth 4 to 49 the split is 3 for 30%, 2 for 50%, 4 for 10% and 1 for 10%.
			random = Random.Range (1, 101);
			if (random <= 30) {
				PlatData.InitPlatData (3, -1, plat);
			} else if (random <= 80) {
				PlatData.InitPlatData (2, -1, plat);
			} else if (random <= 90) {
				PlatData.InitPlatData (4, -1, plat);
			} else {
				PlatData.InitPlatData (1, -1, plat);
			}
		} else {
			// From depth 50, 4 gets 5% and 5 gets 95%.
			random = Random.Range(1, 101);
			if (random <= 5) {
				PlatData.InitPlatData (4, -1, plat);
			} else {
				PlatData.InitPlatData(5, -1, plat);
			}
		}
	}

	/// <summary>
	/// Gets the level_2_plat.
	/// </summary>
	/// <param name="plat">Plat.</param>
	/// <param name="deep">Deep.</param>
	private static void GetLevel_2_plat (Plat plat, int deep)
	{
		int random = 0;
		if (deep < 4) {
			PlatData.InitPlatData (0, -1, plat);
			return;
		} else if (deep < 12) {
			// From depth 4 to 11 the split is 2 for 70% and 1 for 30%.
			random = Random.Range (1, 101);
			if (random <= 70) {
				PlatData.InitPlatData (2, -1, plat);
			} else {
				PlatData.InitPlatData (1, -1, plat);
			}
		} else if (deep < 25) {
			// From depth 12 to 24 the split is 2 for 70%, 1 for 20% and 3 for 10%.
			random = Random.Range (1, 101);
			if (random <= 70) {
				PlatData.InitPlatData (2, -1, plat);
			} else if (random <= 90) {
				PlatData.InitPlatData (1, -1, plat);
			} else {
				PlatData.InitPlatData (3, -1, plat);
			}
		} else if (deep < 40) {
			// From depth 25 to 39 the split is 3 for 70%, 2 for 10% and 4 for 20%.
			random = Random.Range (1, 101);
			if (random <= 70) {
				PlatData.InitPlatData(3, -1, plat);
			} else if (random <= 80) {
				PlatData.InitPlatData(2, -1, plat);
			} else {
				PlatData.InitPlatData(4, -1, plat);
			}
		} else  {
			// From depth 40 the split is 3 for 5%, 4 for 10% and 5 for 85%.
			random = Random.Range (1, 101);
			if (random <= 5) {
				PlatData.InitPlatData(3, -1, plat);
			} else if (random <= 15) {
				// Unlike most calls here, this one passes 0 as the second argument, the same value
				// used for depth 0 in GetPlat.
				PlatData.InitPlatData (4, 0, plat);
			} else {
				PlatData.InitPlatData (5, -1, plat);
			}
		}
	}

	/// <summary>
	/// Gets the level_1_plat.
	/// </summary>
	/// <param name="plat">Plat.</param>
	/// <param name="deep">Deep.</param>
	private static void GetLevel_1_plat (Plat plat, int deep)
	{
		int random = 0;
		// Depths below 8 give 0 without drawing.
		if (deep < 8) {
			PlatData.InitPlatData (0, -1, plat);
			return;
		} else if (deep < 20) {
			// Depth 8 to 19 always gives 1 without drawing a random number.
			PlatData.InitPlatData (1, -1, plat);
		} else if (deep < 36) {
			// From depth 20 to 35 the split is 2 for 80% and 3 for 20%.
			random = Random.Range (1, 101);
			if (random <= 80) {
				PlatData.InitPlatData(2, -1, plat);
			} else {
				PlatData.InitPlatData (3, -1, plat);
			}
		} else {
			// From depth 36 the split is 3 for 80% and 4 for 20%.
			random = Random.Range (1, 101);
			if (random <= 80) {
				PlatData.InitPlatData(3, -1, plat);
			} else {
				// The second argument is 0 here, as in the 4 pick of GetLevel_2_plat.
				PlatData.InitPlatData(4, 0, plat);
			}
		}
	}

	/// <summary>
	/// Gets the level_0_plat.
	/// </summary>
	/// <param name="plat">Plat.</param>
	/// <param name="deep">Deep.</param>
	private static void GetLevel_0_plat (Plat plat, int deep)
	{
		int random = 0;
		// The test is inclusive here, so depths 0 to 5 give 0, where the other GetLevel_*_plat
		// methods test below a bound.
		if (deep <= 5) {
			PlatData.InitPlatData (0, -1, plat);
			return;
		} else if (deep < 34) {
			// From depth 6 to 33 the split is 1 for 70% and 2 for 30%.
			random = Random.Range (1, 101);
			if (random <= 70) {
				PlatData.InitPlatData (1, -1, plat);
			} else {
				PlatData.InitPlatData (2, -1, plat);
			}
		} else {
			// From depth 34 the split is 2 for 30%, 3 for 50% and 4 for 20%, and the 4 is passed
			// with 0 as the second argument.
			random = Random.Range (1, 101);
			if (random <= 30) {
				PlatData.InitPlatData (2, -1, plat);
			} else if (random <= 80) {
				PlatData.InitPlatData (3, -1, plat);
			} else {
				PlatData.InitPlatData(4, 0, plat);
			}
		}
	}
}
