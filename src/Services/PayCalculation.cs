using System;
using System.Collections.Generic;

namespace Veldazo
{
	/// <summary>
	/// Works out one pay line by line (in the pay items' sort order) and keeps the pay's totals:
	/// gross taxable, PAYE, student loan, KiwiSaver and other savers with the employer's
	/// contributions and ESCT, child support, holiday and sick figures, the running net and what is
	/// paid out. Tax follows the New Zealand PAYE rules: the pay is annualised over the pay periods
	/// of the year, taxed by the brackets of the tax code, plus the ACC earners' levy.
	/// </summary>
	internal class PayCalculation
	{
		private static readonly decimal[] TaxBands = { 15600m, 53500m, 78100m, 180000m };
		private static readonly decimal[] TaxRates = { 10.5m, 17.5m, 30m, 33m, 39m };
		private static readonly decimal[] ESCTBands = { 18720m, 64200m, 93720m, 216000m };
		private const decimal EarnersLevyRate = 1.6m;
		private const decimal StudentLoanRate = 12m;
		private const decimal StudentLoanAnnualThreshold = 24128m;
		private const decimal NoDeclarationRate = 45m;

		private readonly PayDetailDR detail;
		private readonly StaffDR staff;
		private readonly decimal periodsPerYear;
		private readonly Dictionary<enumPayItemAdd, decimal> totals = new Dictionary<enumPayItemAdd, decimal>();
		private decimal net;
		private decimal paid;
		private bool unitsCounted;

		public PayCalculation(PayDetailDR detail, StaffDR staff, decimal periodsPerYear)
		{
			this.detail = detail;
			this.staff = staff;
			this.periodsPerYear = periodsPerYear;
		}

		/// <summary>
		/// The methods whose line pays money out to a bank account (the net pay and other payments).
		/// </summary>
		public static bool IsPayment(enumPayItemCalcMethod method)
		{
			switch (method)
			{
				case enumPayItemCalcMethod.EmailerEmployer:
				case enumPayItemCalcMethod.EmailerEmployerRateEntry:
				case enumPayItemCalcMethod.CashEarnUIFEmailerEmployeeRateEntry:
				case enumPayItemCalcMethod.DEDUCTION_FROM_BANK_LOAN_AMOUNT:
				case enumPayItemCalcMethod.DEDUCTION_FROM_BANK_LOAN_BALANCE:
				case enumPayItemCalcMethod.DEDUCTION_OTHER:
					return true;
				default:
					return false;
			}
		}

		private decimal Total(enumPayItemAdd add)
		{
			decimal value;
			return this.totals.TryGetValue(add, out value) ? value : 0;
		}

		private void Add(enumPayItemAdd add, decimal value)
		{
			if (add == enumPayItemAdd.None || value == 0)
			{
				return;
			}
			if (add == enumPayItemAdd.StandardUnitsInPay)
			{
				this.unitsCounted = true;
			}
			this.totals[add] = this.Total(add) + value;
		}

		private static decimal Round(decimal value)
		{
			return Math.Round(value, 2, MidpointRounding.AwayFromZero);
		}

		private decimal Get(enumPayItemGet from, decimal entered)
		{
			switch (from)
			{
				case enumPayItemGet.StandardUnitsInPay:
					return this.unitsCounted ? this.Total(enumPayItemAdd.StandardUnitsInPay) : this.detail.StandardUnitsInPay;
				case enumPayItemGet.StaffStandardRate:
					return this.staff.PayStandardRate;
				case enumPayItemGet.StaffTimeAndAHalfRate:
					return this.staff.PayStandardRate * 1.5m;
				case enumPayItemGet.StaffStandardDayRate:
					return Round(this.staff.PayStandardRate * this.staff.PayStandardUnitsPerDay);
				case enumPayItemGet.GrossTaxable:
					return this.Total(enumPayItemAdd.GrossTaxable);
				case enumPayItemGet.Net:
					return this.net;
				default:
					return entered;
			}
		}

		/// <summary>
		/// Works out the line and adds it to the pay's totals.
		/// </summary>
		public void Calculate(PayDetailLineDR line, PayItemDR item)
		{
			decimal quantity = line.EnteredQuantity != 0 || item.GetQuantityFrom == enumPayItemGet.None ? line.EnteredQuantity : this.Get(item.GetQuantityFrom, 0);
			decimal rate = line.EnteredRate != 0 || item.GetRateFrom == enumPayItemGet.None ? line.EnteredRate : this.Get(item.GetRateFrom, 0);
			decimal gross = this.Total(enumPayItemAdd.GrossTaxable);
			decimal amount = 0;
			decimal secondary = 0;
			decimal esct = 0;
			string notes = "";
			switch (item.CalcMethod)
			{
				case enumPayItemCalcMethod.None:
					break;
				case enumPayItemCalcMethod.UntaxedEarnAmountNormalHours:
				case enumPayItemCalcMethod.UntaxedDeductAmountNormalHours:
				case enumPayItemCalcMethod.RATEGROSS:
					quantity = this.Get(enumPayItemGet.StandardUnitsInPay, 0);
					amount = this.QuantityTimesRate(quantity, rate, item.Unit);
					break;
				case enumPayItemCalcMethod.FIXEDAMOUNT:
					amount = Round(rate * (quantity == 0 ? 1 : quantity));
					break;
				case enumPayItemCalcMethod.PAYBAND:
					rate = line.EnteredRate != 0 ? line.EnteredRate : this.staff.PayStandardRate;
					amount = this.QuantityTimesRate(quantity, rate, item.Unit);
					break;
				case enumPayItemCalcMethod.PERCENTGROSS:
					quantity = gross;
					amount = Round(gross * rate / 100);
					break;
				case enumPayItemCalcMethod.PERCENTNET:
				case enumPayItemCalcMethod.DEDUCTION_FROM_BANK_LOAN_BALANCE:
					quantity = this.net;
					amount = Math.Min(Round(this.net * rate / 100), Math.Max(this.net, 0));
					break;
				case enumPayItemCalcMethod.PERCENTTAXED:
					quantity = gross - this.Total(enumPayItemAdd.Paye);
					amount = Round(quantity * rate / 100);
					break;
				case enumPayItemCalcMethod.Holidays:
					amount = this.Holidays(line, ref quantity, ref rate, out notes);
					break;
				case enumPayItemCalcMethod.CashTaxEarnLookupQuantityBreakdownNetRange:
				case enumPayItemCalcMethod.PAYE_TAX:
					amount = this.Paye(line, gross, out notes);
					quantity = gross;
					rate = 0;
					break;
				case enumPayItemCalcMethod.WithholdingContributionRateNormal:
				case enumPayItemCalcMethod.WITHHOLDING_TAX_PERCENTAGE:
				case enumPayItemCalcMethod.WithholdingContributionRateUsingFormulaXValueAndCarryUntilZeroInRunningNet:
				case enumPayItemCalcMethod.EMPLOYER_CONTRIBUTION_PAY_PERCENTAGE:
				case enumPayItemCalcMethod.WithholdingContributionRateAndFlatRandFeeUsingMax:
				case enumPayItemCalcMethod.EMPLOYER_CONTRIBUTION_PAY_PERCENTAGE_AMOUNT:
					amount = Round(gross * rate / 100);
					if (item.CalcMethod == enumPayItemCalcMethod.WithholdingContributionRateAndFlatRandFeeUsingMax
						|| item.CalcMethod == enumPayItemCalcMethod.EMPLOYER_CONTRIBUTION_PAY_PERCENTAGE_AMOUNT)
					{
						amount += Round(line.EnteredQuantity);
					}
					if (item.CalcMethod != enumPayItemCalcMethod.WithholdingContributionRateNormal && item.CalcMethod != enumPayItemCalcMethod.WITHHOLDING_TAX_PERCENTAGE)
					{
						amount = Math.Min(amount, Math.Max(this.net, 0));
					}
					secondary = Round(gross * line.SecondaryRate / 100);
					esct = Round(secondary * this.ESCTRate(gross) / 100);
					quantity = gross;
					notes = "Employee " + rate.ToString("0.##") + "% " + amount.ToString("n2")
						+ (secondary != 0 ? ", employer " + line.SecondaryRate.ToString("0.##") + "% " + secondary.ToString("n2") + " less ESCT " + esct.ToString("n2") : "");
					break;
				case enumPayItemCalcMethod.WithholdingContributionRateAndFlatRandUsingMax:
				case enumPayItemCalcMethod.WITHHOLDING_TAX_AMOUNT:
					quantity = gross;
					amount = Math.Min(Round(gross * line.SecondaryRate / 100) + Round(line.EnteredQuantity), Math.Max(this.net, 0));
					notes = "Withholding tax " + line.SecondaryRate.ToString("0.##") + "% of " + gross.ToString("n2");
					break;
				case enumPayItemCalcMethod.EmailerEmployer:
				case enumPayItemCalcMethod.DEDUCTION_OTHER:
					quantity = 1;
					rate = this.net;
					amount = this.net;
					break;
				default:
					amount = this.QuantityTimesRate(quantity, rate, item.Unit);
					break;
			}
			line.Quantity = quantity;
			line.Rate = rate;
			line.Amount = amount;
			line.SecondaryAmount = secondary;
			line.ESCTAmount = esct;
			line.CalculationNotes = notes;

			foreach (enumPayItemAdd add in new enumPayItemAdd[] { item.AddQuantityTo1, item.AddQuantityTo2, item.AddQuantityTo3 })
			{
				this.Add(add, quantity);
			}
			foreach (enumPayItemAdd add in new enumPayItemAdd[] { item.AddAmountTo1, item.AddAmountTo2, item.AddAmountTo3 })
			{
				if (add == enumPayItemAdd.Net)
				{
					this.net += amount;
				}
				else if (add == enumPayItemAdd.NetDeduct)
				{
					this.net -= amount;
				}
				else
				{
					this.Add(add, amount);
				}
				// an employee's saver brings the employer's contribution and its ESCT to their totals
				if (add == enumPayItemAdd.EmployeeKiwiSaver)
				{
					this.Add(enumPayItemAdd.EmployerKiwiSaver, secondary - esct);
					this.Add(enumPayItemAdd.KiwiESCT, esct);
				}
				if (add == enumPayItemAdd.EmployeeOtherSaver)
				{
					this.Add(enumPayItemAdd.EmployerOtherSaver, secondary - esct);
					this.Add(enumPayItemAdd.OtherESCT, esct);
				}
			}
			if (IsPayment(item.CalcMethod))
			{
				this.paid += amount;
			}
		}

		private decimal QuantityTimesRate(decimal quantity, decimal rate, enumPayUnit unit)
		{
			return Round(quantity * rate / (unit == enumPayUnit.Percentage ? 100 : 1));
		}

		/// <summary>
		/// Holiday pay: the days (entered; on termination the days outstanding and accrued less any
		/// taken in advance) at the daily rate (entered, else the standard rate times the units of a
		/// day, else last year's holiday gross over 260 days); on termination 8% of this year's
		/// holiday gross is added.
		/// </summary>
		private decimal Holidays(PayDetailLineDR line, ref decimal days, ref decimal rate, out string notes)
		{
			notes = "";
			bool terminating = this.detail.TerminationDate != DateTime.MinValue;
			if (days == 0 && terminating)
			{
				days = this.staff.PayHolidayDaysOutstanding - this.staff.PayHolidayDaysTakenInAdvance;
			}
			if (rate == 0)
			{
				rate = Round(this.staff.PayStandardRate * this.staff.PayStandardUnitsPerDay);
			}
			if (rate == 0 && this.staff.PayHolidayGrossTaxableLastYear != 0)
			{
				rate = Round(this.staff.PayHolidayGrossTaxableLastYear / 260);
			}
			decimal amount = Round(days * rate);
			notes = days.ToString("0.##") + " days at " + rate.ToString("n2");
			if (terminating)
			{
				decimal accrued = Round((this.staff.PayHolidayGrossTaxableThisYear + this.Total(enumPayItemAdd.HolidayGross)) * 8 / 100);
				amount += accrued;
				notes += " plus 8% of this year's holiday gross " + accrued.ToString("n2");
			}
			return amount;
		}

		/// <summary>
		/// PAYE on the gross taxable so far by the tax code in the line's reference (M when none):
		/// M and ME by the brackets over the annualised pay plus the earners' levy, the secondary
		/// codes SB, S, SH, ST, SA at their flat rate plus the levy, ND at 45%. An SL code adds the
		/// student loan (12% above the threshold, all of a secondary pay). An extra pay is taxed at
		/// the marginal rate of the annual income estimated from the last four weeks.
		/// </summary>
		private decimal Paye(PayDetailLineDR line, decimal gross, out string notes)
		{
			string code = string.IsNullOrEmpty(line.Reference) ? "M" : line.Reference.Trim().ToUpperInvariant();
			if (string.IsNullOrEmpty(line.Reference))
			{
				line.Reference = code;
			}
			bool studentLoan = code.EndsWith("SL") || code.EndsWith(" SL");
			string baseCode = studentLoan ? code.Substring(0, code.Length - 2).Trim() : code;
			decimal periods = this.detail.NumberOfPayPeriodsInPay > 1 ? this.detail.NumberOfPayPeriodsInPay : 1;
			decimal levyGross = gross - this.Total(enumPayItemAdd.GrossTaxableNonEL);
			decimal levy = Round(levyGross * EarnersLevyRate / 100);
			decimal tax;
			bool secondary = true;
			switch (baseCode)
			{
				case "SB": tax = Round(gross * 10.5m / 100); break;
				case "S": tax = Round(gross * 17.5m / 100); break;
				case "SH": tax = Round(gross * 30m / 100); break;
				case "ST": tax = Round(gross * 33m / 100); break;
				case "SA": tax = Round(gross * 39m / 100); break;
				case "ND":
					tax = Round(gross * NoDeclarationRate / 100);
					levy = 0;
					break;
				default:
					secondary = false;
					if (this.detail.ExtraIndicator == enumPayExtraIndicator.ExtraPay)
					{
						decimal annual = this.detail.EstimatedAnnualIncomeFromLastFourWeeks;
						tax = Round(gross * TaxRates[Band(annual, TaxBands)] / 100);
					}
					else
					{
						decimal annual = gross * this.periodsPerYear / periods;
						tax = Round(AnnualTax(annual) * periods / this.periodsPerYear);
					}
					break;
			}
			decimal loan = 0;
			if (studentLoan)
			{
				decimal threshold = secondary ? 0 : StudentLoanAnnualThreshold * periods / this.periodsPerYear;
				loan = Math.Max(0, Round((gross - threshold) * StudentLoanRate / 100));
			}
			this.Add(enumPayItemAdd.PayeNonEL, tax);
			this.Add(enumPayItemAdd.Paye, tax + levy);
			this.Add(enumPayItemAdd.StudentLoan, loan);
			notes = "Tax code " + code + ": tax " + tax.ToString("n2") + ", earners' levy " + levy.ToString("n2") + (loan != 0 ? ", student loan " + loan.ToString("n2") : "");
			return tax + levy + loan;
		}

		private static int Band(decimal annual, decimal[] bands)
		{
			int band = 0;
			while (band < bands.Length && annual > bands[band])
			{
				band++;
			}
			return band;
		}

		private static decimal AnnualTax(decimal annual)
		{
			decimal tax = 0;
			decimal lower = 0;
			for (int i = 0; i < TaxRates.Length && annual > lower; i++)
			{
				decimal upper = i < TaxBands.Length ? TaxBands[i] : decimal.MaxValue;
				tax += (Math.Min(annual, upper) - lower) * TaxRates[i] / 100;
				lower = upper;
			}
			return tax;
		}

		/// <summary>
		/// The ESCT rate by the employee's earnings and employer contributions of last tax year, or
		/// this pay's gross over a year when there are none.
		/// </summary>
		private decimal ESCTRate(decimal gross)
		{
			decimal annual = this.staff.PayGrossTaxable31MarLastYear + this.staff.PayEmployerSuper31MarLastYear;
			if (annual == 0)
			{
				annual = gross * this.periodsPerYear;
			}
			return TaxRates[Band(annual, ESCTBands)];
		}

		/// <summary>
		/// Puts the totals on the pay: gross, tax, savers, child support, holiday and sick figures,
		/// the units in the pay where the items counted them, and the net paid out.
		/// </summary>
		public void Finish()
		{
			this.detail.GrossTaxable = this.Total(enumPayItemAdd.GrossTaxable);
			this.detail.GrossTaxableNonEL = this.Total(enumPayItemAdd.GrossTaxableNonEL);
			this.detail.Paye = this.Total(enumPayItemAdd.Paye);
			this.detail.PayeNonEL = this.Total(enumPayItemAdd.PayeNonEL);
			this.detail.StudentLoan = this.Total(enumPayItemAdd.StudentLoan);
			this.detail.StudentLoanBorrower = this.Total(enumPayItemAdd.StudentLoanBorrower);
			this.detail.StudentLoanCommissioner = this.Total(enumPayItemAdd.StudentLoanCommissioner);
			this.detail.ArrearsCommissioner = this.Total(enumPayItemAdd.ArrearsCommissioner);
			this.detail.ChildSupport = this.Total(enumPayItemAdd.ChildSupport);
			this.detail.EmployeeKiwiSaver = this.Total(enumPayItemAdd.EmployeeKiwiSaver);
			this.detail.EmployerKiwiSaver = this.Total(enumPayItemAdd.EmployerKiwiSaver);
			this.detail.KiwiESCT = this.Total(enumPayItemAdd.KiwiESCT);
			this.detail.EmployeeOtherSaver = this.Total(enumPayItemAdd.EmployeeOtherSaver);
			this.detail.EmployerOtherSaver = this.Total(enumPayItemAdd.EmployerOtherSaver);
			this.detail.OtherESCT = this.Total(enumPayItemAdd.OtherESCT);
			this.detail.HolidayGross = this.Total(enumPayItemAdd.HolidayGross);
			this.detail.HolidayDaysTaken = this.Total(enumPayItemAdd.HolidayDaysTaken);
			this.detail.SickDaysTaken = this.Total(enumPayItemAdd.SickDaysTaken);
			if (this.unitsCounted)
			{
				this.detail.StandardUnitsInPay = this.Total(enumPayItemAdd.StandardUnitsInPay);
			}
			this.detail.NetPay = this.paid;
			this.detail.HolidayDaysAccrued = StaffDR.GetAccruedHolidayPayDays(this.staff, this.detail.PeriodEndDate);
			this.detail.HolidayDaysOutstanding = this.staff.PayHolidayDaysOutstanding - this.detail.HolidayDaysTaken;
			this.detail.HolidayDaysTakenInAdvance = this.staff.PayHolidayDaysTakenInAdvance;
			if (this.detail.EstimatedAnnualIncomeFromLastFourWeeks == 0)
			{
				this.detail.EstimatedAnnualIncomeFromLastFourWeeks = Round(this.detail.GrossTaxable * this.periodsPerYear);
			}
		}
	}
}
