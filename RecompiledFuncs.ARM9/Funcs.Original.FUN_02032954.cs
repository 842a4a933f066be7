/*
 * Runs the guest routine at 0x02032954 against the emulated ARM9 state in RecompContext. R0 points
 * to a record whose words at offsets 0, 4 and 8 are used, R1 is a mode value compared with 1, R2
 * is a loop count, and R3 plus one stacked argument act as flags. The routine builds a 68-byte
 * local frame and derives two values from the record with FUN_020185E8. It can then pick a code
 * from 0 to 3 for FUN_02032ADC and runs a chain of calls once per count. At the end it writes back
 * into the record and repeats its opening calls to FUN_02032B14, FUN_02032AA8 and FUN_02032910
 * with changed arguments. Every guest instruction's cost is added to Scheduler.Cycles, and each
 * call site doubles as a resume label so an unwound run can re-enter in the middle.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System.Runtime.CompilerServices;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Guest registers R0 to R3 carry the arguments in, and R0 is left as the last call set it.
        /// R4 to R7 and R14 are saved on the guest stack and restored before return, and the return
        /// goes through the stacked R14 value.
        /// </summary>
        public static void FUN_02032954(RecompContext ctx)
        {
            Recomp.NoteEntry(33761620); // 0x02032954
            // Bit 0 of R14 marks a Thumb return and is cleared so the address popped at the end
            // can be compared with it; for example 0x02000101 and 0x02000100 compare equal.
            uint returnAddress = ctx.R14 & 0xfffffffe;
            // When a run is being resumed, each TakePendingResume checks one call-site address,
            // and a match jumps straight to the label after that call. This skips the prologue, so
            // the guest frame and registers must already hold what that call left in them.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33761656)) /* 0x02032978 */ goto resume_0;
                if (Recomp.TakePendingResume(33761674)) /* 0x0203298A */ goto resume_1;
                if (Recomp.TakePendingResume(33761688)) /* 0x02032998 */ goto resume_2;
                if (Recomp.TakePendingResume(33761698)) /* 0x020329A2 */ goto resume_3;
                if (Recomp.TakePendingResume(33761702)) /* 0x020329A6 */ goto resume_4;
                if (Recomp.TakePendingResume(33761706)) /* 0x020329AA */ goto resume_5;
                if (Recomp.TakePendingResume(33761720)) /* 0x020329B8 */ goto resume_6;
                if (Recomp.TakePendingResume(33761730)) /* 0x020329C2 */ goto resume_7;
                if (Recomp.TakePendingResume(33761746)) /* 0x020329D2 */ goto resume_8;
                if (Recomp.TakePendingResume(33761756)) /* 0x020329DC */ goto resume_9;
                if (Recomp.TakePendingResume(33761772)) /* 0x020329EC */ goto resume_10;
                if (Recomp.TakePendingResume(33761790)) /* 0x020329FE */ goto resume_11;
                if (Recomp.TakePendingResume(33761802)) /* 0x02032A0A */ goto resume_12;
                if (Recomp.TakePendingResume(33761812)) /* 0x02032A14 */ goto resume_13;
                if (Recomp.TakePendingResume(33761840)) /* 0x02032A30 */ goto resume_14;
                if (Recomp.TakePendingResume(33761850)) /* 0x02032A3A */ goto resume_15;
                if (Recomp.TakePendingResume(33761862)) /* 0x02032A46 */ goto resume_16;
                if (Recomp.TakePendingResume(33761872)) /* 0x02032A50 */ goto resume_17;
                if (Recomp.TakePendingResume(33761876)) /* 0x02032A54 */ goto resume_18;
                if (Recomp.TakePendingResume(33761896)) /* 0x02032A68 */ goto resume_19;
                if (Recomp.TakePendingResume(33761916)) /* 0x02032A7C */ goto resume_20;
                if (Recomp.TakePendingResume(33761926)) /* 0x02032A86 */ goto resume_21;
                if (Recomp.TakePendingResume(33761936)) /* 0x02032A90 */ goto resume_22;
                if (Recomp.TakePendingResume(33761940)) /* 0x02032A94 */ goto resume_23;
                if (Recomp.TakePendingResume(33761944)) /* 0x02032A98 */ goto resume_24;
            }
            // Charges the first block: one extra cycle plus fetch cost for the instructions up to
            // the first call, split across the two 32-byte-aligned addresses passed.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33761600/*0x02032940*/, 6, true) + CPUTiming.FetchCycles(33761632/*0x02032960*/, 12, true);
            Recomp.NoteBlock(ctx, 33761620); // 0x02032954
            // Pending scheduler events are serviced once the cycle count reaches the next event
            // time: here at the block start, and again at the loop head.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33761620);
            uint r13_3 = ctx.R13;
            uint r13_4 = (r13_3 - 20);
            // Pushes R4, R5, R6, R7 and R14 upward from the new stack pointer, lowest register at
            // the lowest address. SequentialSaving then takes back the sequential-access saving
            // for the five-word burst.
            Memory.Write32(r13_4, ctx.R4);
            Memory.Write32(r13_4 + 4, ctx.R5);
            Memory.Write32(r13_4 + 8, ctx.R6);
            Memory.Write32(r13_4 + 12, ctx.R7);
            Memory.Write32(r13_4 + 16, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_4, 5, true);
            ctx.R13 = (r13_3 - 20);
            // After the 20-byte push and this 68-byte reservation the frame holds: sp+0 the
            // incoming R3; sp+4 and sp+8 values for the sign tests; sp+12 a pointer into the base
            // block; sp+16 a pointer to sp+32; sp+20 and sp+32 two 12-byte buffers; sp+44 a
            // 12-byte copy of a global; sp+56 a 12-byte triple; sp+88 the caller's first stacked
            // argument.
            ctx.R13 = (ctx.R13 - 68);
            // The incoming R3 is parked at sp+0 and tested only after the first group of calls.
            Memory.Write32(ctx.R13, ctx.R3);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33761948/*0x02032A9C*/);
            // The literal-pool load costs one word read; the constant itself is then placed
            // directly in R3.
            ctx.R3 = 35244576;
            // The arguments move to callee-saved registers because the calls below overwrite R0 to
            // R3. R5 keeps the record pointer, R7 the mode value and R6 the loop count.
            ctx.R5 = ctx.R0;
            ctx.R7 = ctx.R1;
            ctx.R6 = ctx.R2;
            uint r3_19 = ctx.R3;
            uint r3_20 = r3_19;
            // Copies three words from the global at R3 into sp+44..55 as a two-word burst followed
            // by a single word. R3 and R2 both end 8 past their starts before the third word is
            // moved.
            ctx.R0 = Memory.Read32(r3_20);
            ctx.R1 = Memory.Read32(r3_20 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r3_20, 2, false);
            ctx.R3 = (r3_19 + 8);
            // R2 points at sp+44, the destination of the copy.
            ctx.R2 = (ctx.R13 + 44);
            uint r2_24 = ctx.R2;
            uint r2_25 = r2_24;
            Memory.Write32(r2_25, ctx.R0);
            Memory.Write32(r2_25 + 4, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r2_25, 2, true);
            ctx.R2 = (r2_24 + 8);
            ctx.R0 = Loads.Word(ctx.R3);
            Memory.Write32(ctx.R2, ctx.R0);
            // The first argument to FUN_020185E8 is record word 0 minus the first copied global
            // word; for example 100 minus 40 gives 60. The subtraction wraps as uint.
            ctx.R1 = Loads.Word(ctx.R5);
            ctx.R0 = Loads.Word(ctx.R13 + 44);
            ctx.R0 = (ctx.R1 - ctx.R0);
            // Adding zero copies R6 into R1 while setting N, Z, C and V as a flag-setting move
            // does. For an add of zero, C and V always come out clear.
            uint __v4090 = ctx.R6;
            uint __v4091 = (0);
            uint __v4092 = (__v4090 + __v4091);
            ctx.N = (int)(__v4092) < 0;
            ctx.Z = (__v4092) == 0;
            ctx.C = (__v4092) < __v4090;
            ctx.V = (int)((__v4090 ^ __v4092) & (__v4091 ^ __v4092)) < 0;
            ctx.R1 = __v4092;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248, false);
            // R14 gets the return address with bit 0 set, marking Thumb state for the callee's
            // return, and PushActiveCall records the call site for the unwinding machinery.
            ctx.R14 = 33761657; // 0x02032979
            Recomp.PushActiveCall(33761656);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind and this call site is not where it resumes, the
            // method returns at once with its frame still on the guest stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33761656)) return;
            resume_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33761632/*0x02032960*/, 4, true) + CPUTiming.FetchCycles(33761664/*0x02032980*/, 5, true);
            // The two FUN_020185E8 results and a zero form the triple at sp+56, {first result, 0,
            // second result}. Its address is passed to FUN_0202CBC0 on each loop pass.
            Memory.Write32(ctx.R13 + 56, ctx.R0);
            ctx.R0 = (0);
            Memory.Write32(ctx.R13 + 60, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R5 + 8);
            // Record word 2 minus the third copied global word (sp+52) gives the second
            // FUN_020185E8 argument, again paired with the count in R1.
            ctx.R0 = Loads.Word(ctx.R13 + 52);
            ctx.R0 = (ctx.R1 - ctx.R0);
            uint __v4093 = ctx.R6;
            uint __v4094 = (0);
            uint __v4095 = (__v4093 + __v4094);
            ctx.N = (int)(__v4095) < 0;
            ctx.Z = (__v4095) == 0;
            ctx.C = (__v4095) < __v4093;
            ctx.V = (int)((__v4093 ^ __v4095) & (__v4094 ^ __v4095)) < 0;
            ctx.R1 = __v4095;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248, false);
            ctx.R14 = 33761675; // 0x0203298B
            Recomp.PushActiveCall(33761674);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33761674)) return;
            resume_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(33761664/*0x02032980*/, 7, true);
            // The second FUN_020185E8 result goes to sp+64, completing the triple.
            Memory.Write32(ctx.R13 + 64, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33761952/*0x02032AA0*/);
            // R0 holds the base address of a global block; its first word and its fields at +16,
            // +68, +120 and +252 are used below.
            ctx.R0 = 35244460;
            ctx.R1 = (1);
            ctx.R2 = (0);
            uint __v4096 = (1);
            ctx.N = (int)(__v4096) < 0;
            ctx.Z = (__v4096) == 0;
            // R4 is set to 1 with flags, and the mode test after the call derives R1 from it as R4
            // minus 2.
            ctx.R4 = __v4096;
            Scheduler.Cycles += CPUTiming.JumpCycles(33761960, true);
            ctx.R14 = 33761689; // 0x02032999
            Recomp.PushActiveCall(33761688);
            Funcs.FUN_02032AA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33761688)) return;
            resume_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33761664/*0x02032980*/, 2, true);
            uint __v4097 = ctx.R7;
            uint __v4098 = (1);
            uint __v4099 = (__v4097 - __v4098);
            ctx.Z = (__v4099) == 0;
            ctx.C = (__v4097) >= (__v4098);
            ctx.V = (int)((__v4097 ^ __v4098) & (__v4097 ^ __v4099)) < 0;
            // Mode test: an R7 other than 1 sends R0=0 and R1=0 to FUN_02032910. An R7 equal to 1
            // sends R1 = R4 - 2, which is 0xFFFFFFFF if R4 still holds the 1 set before
            // FUN_02032AA8.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33761698, true);
                goto resume_3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33761664/*0x02032980*/, 2, true) + CPUTiming.FetchCycles(33761696/*0x020329A0*/, 1, true);
            ctx.R0 = 0;
            uint __v4100 = ctx.R4;
            uint __v4101 = (2);
            uint __v4102 = (__v4100 - __v4101);
            ctx.N = (int)(__v4102) < 0;
            ctx.Z = (__v4102) == 0;
            ctx.C = (__v4100) >= (__v4101);
            ctx.V = (int)((__v4100 ^ __v4101) & (__v4100 ^ __v4102)) < 0;
            ctx.R1 = __v4102;
            Scheduler.Cycles += CPUTiming.JumpCycles(33761702, true);
            goto resume_4;
            resume_3:
            Scheduler.Cycles += CPUTiming.FetchCycles(33761696/*0x020329A0*/, 2, true);
            // With R7 not 1, both arguments are zero.
            ctx.R0 = 0;
            uint __v4103 = (0);
            ctx.N = (int)(__v4103) < 0;
            ctx.Z = (__v4103) == 0;
            ctx.R1 = __v4103;
            resume_4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33761696/*0x020329A0*/, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33761552, true);
            ctx.R14 = 33761707; // 0x020329AB
            Recomp.PushActiveCall(33761706);
            // FUN_02032910 receives R0 = 0 and the R1 picked by the mode test.
            Funcs.FUN_02032910(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33761706)) return;
            resume_5:
            Scheduler.Cycles += CPUTiming.FetchCycles(33761696/*0x020329A0*/, 3, true);
            // sp+88 is the caller's first stacked argument, 88 bytes above this frame's base. A
            // zero value skips the code selection and FUN_02032ADC entirely.
            ctx.R0 = Loads.Word(ctx.R13 + 88);
            uint __v4104 = ctx.R0;
            uint __v4105 = (0);
            uint __v4106 = (__v4104 - __v4105);
            ctx.N = (int)(__v4106) < 0;
            ctx.Z = (__v4106) == 0;
            ctx.C = (__v4104) >= (__v4105);
            ctx.V = (int)((__v4104 ^ __v4105) & (__v4104 ^ __v4106)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33761772, true);
                goto resume_10;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33761696/*0x020329A0*/, 4, true);
            // The second FUN_020185E8 result is kept at sp+4 and passed to FUN_0200DFC0, whose
            // result is stored at sp+8.
            ctx.R0 = Loads.Word(ctx.R13 + 64);
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33611712, true);
            ctx.R14 = 33761721; // 0x020329B9
            Recomp.PushActiveCall(33761720);
            Funcs.FUN_0200DFC0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33761720)) return;
            resume_6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33761696/*0x020329A0*/, 4, true) + CPUTiming.FetchCycles(33761728/*0x020329C0*/, 1, true);
            // The first FUN_020185E8 result, kept in R4, is then passed to FUN_0200DFC0 as well.
            ctx.R4 = Loads.Word(ctx.R13 + 56);
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            uint __v4107 = ctx.R4;
            uint __v4108 = (0);
            uint __v4109 = (__v4107 + __v4108);
            ctx.N = (int)(__v4109) < 0;
            ctx.Z = (__v4109) == 0;
            ctx.C = (__v4109) < __v4107;
            ctx.V = (int)((__v4107 ^ __v4109) & (__v4108 ^ __v4109)) < 0;
            ctx.R0 = __v4109;
            Scheduler.Cycles += CPUTiming.JumpCycles(33611712, true);
            ctx.R14 = 33761731; // 0x020329C3
            Recomp.PushActiveCall(33761730);
            Funcs.FUN_0200DFC0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33761730)) return;
            resume_7:
            Scheduler.Cycles += CPUTiming.FetchCycles(33761728/*0x020329C0*/, 3, true);
            // sp+8 holds the FUN_0200DFC0 result for the second value.
            ctx.R1 = Loads.Word(ctx.R13 + 8);
            uint __v4110 = ctx.R0;
            uint __v4111 = ctx.R1;
            uint __v4112 = (__v4110 - __v4111);
            ctx.N = (int)(__v4112) < 0;
            ctx.Z = (__v4112) == 0;
            ctx.V = (int)((__v4110 ^ __v4111) & (__v4110 ^ __v4112)) < 0;
            // Signed compare of the two FUN_0200DFC0 results: when the first is not greater than
            // the second, control goes to resume_8.
            if (((ctx.Z) || (ctx.N != ctx.V)))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33761746, true);
                goto resume_8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33761728/*0x020329C0*/, 3, true);
            // When the first is greater, the code is 3 if the first FUN_020185E8 result is
            // positive and 1 otherwise. For example, FUN_0200DFC0 results 7 and 4 with a first
            // value of -2 give 1.
            ctx.R1 = (3);
            uint __v4113 = ctx.R4;
            uint __v4114 = (0);
            uint __v4115 = (__v4113 - __v4114);
            ctx.N = (int)(__v4115) < 0;
            ctx.Z = (__v4115) == 0;
            ctx.V = (int)((__v4113 ^ __v4114) & (__v4113 ^ __v4115)) < 0;
            // Signed greater-than test of the first value against zero; 0 or a negative value
            // selects 1.
            if (((!ctx.Z) && (ctx.N == ctx.V)))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33761756, true);
                goto resume_9;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33761728/*0x020329C0*/, 2, true);
            ctx.R1 = (1);
            Scheduler.Cycles += CPUTiming.JumpCycles(33761756, true);
            goto resume_9;
            resume_8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33761728/*0x020329C0*/, 4, true);
            // Otherwise the code is 0 if the second FUN_020185E8 result is positive and 2
            // otherwise. For example, FUN_0200DFC0 results 2 and 4 with a second value of 5 give
            // 0.
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            ctx.R1 = (0);
            uint __v4116 = ctx.R0;
            uint __v4117 = (0);
            uint __v4118 = (__v4116 - __v4117);
            ctx.N = (int)(__v4118) < 0;
            ctx.Z = (__v4118) == 0;
            ctx.V = (int)((__v4116 ^ __v4117) & (__v4116 ^ __v4118)) < 0;
            // Signed greater-than test of the second value against zero; 0 or a negative value
            // selects 2.
            if (((!ctx.Z) && (ctx.N == ctx.V)))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33761756, true);
                goto resume_9;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33761728/*0x020329C0*/, 1, true);
            ctx.R1 = (2);
            resume_9:
            Scheduler.Cycles += CPUTiming.FetchCycles(33761728/*0x020329C0*/, 2, true) + CPUTiming.FetchCycles(33761760/*0x020329E0*/, 2, true);
            // R0 becomes 0xFFFFFFFF, and a code equal to it skips FUN_02032ADC. On the selection
            // paths above the code is 0 to 3, so the call is made.
            ctx.R0 = (0);
            ctx.R0 = unchecked(~ctx.R0);
            uint __v4119 = ctx.R1;
            uint __v4120 = ctx.R0;
            uint __v4121 = (__v4119 - __v4120);
            ctx.Z = (__v4121) == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33761772, true);
                goto resume_10;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33761760/*0x020329E0*/, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33761952/*0x02032AA0*/);
            // FUN_02032ADC receives base+68 in R0 and the selected code in R1.
            ctx.R0 = 35244460;
            uint __v4122 = ctx.R0;
            uint __v4123 = (68);
            uint __v4124 = (__v4122 + __v4123);
            ctx.N = (int)(__v4124) < 0;
            ctx.Z = (__v4124) == 0;
            ctx.C = (__v4124) < __v4122;
            ctx.V = (int)((__v4122 ^ __v4124) & (__v4123 ^ __v4124)) < 0;
            ctx.R0 = __v4124;
            Scheduler.Cycles += CPUTiming.JumpCycles(33762012, true);
            ctx.R14 = 33761773; // 0x020329ED
            Recomp.PushActiveCall(33761772);
            Funcs.FUN_02032ADC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33761772)) return;
            resume_10:
            Scheduler.Cycles += CPUTiming.FetchCycles(33761760/*0x020329E0*/, 3, true);
            // The incoming R3 saved at sp+0 decides whether FUN_02032B14 runs here. The exit path
            // makes the same call with its second argument 0 in place of 1.
            ctx.R0 = Loads.Word(ctx.R13 + 0);
            uint __v4125 = ctx.R0;
            ctx.Z = __v4125 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33761790, true);
                goto resume_11;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33761760/*0x020329E0*/, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33761952/*0x02032AA0*/);
            // Arguments are R0 = base+68, R1 = 1 and R2 = 0.
            ctx.R0 = 35244460;
            ctx.R1 = (1);
            uint __v4126 = ctx.R0;
            uint __v4127 = (68);
            uint __v4128 = (__v4126 + __v4127);
            ctx.C = (__v4128) < __v4126;
            ctx.V = (int)((__v4126 ^ __v4128) & (__v4127 ^ __v4128)) < 0;
            ctx.R0 = __v4128;
            uint __v4129 = (0);
            ctx.N = (int)(__v4129) < 0;
            ctx.Z = (__v4129) == 0;
            ctx.R2 = __v4129;
            Scheduler.Cycles += CPUTiming.JumpCycles(33762068, true);
            ctx.R14 = 33761791; // 0x020329FF
            Recomp.PushActiveCall(33761790);
            Funcs.FUN_02032B14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33761790)) return;
            resume_11:
            Scheduler.Cycles += CPUTiming.FetchCycles(33761760/*0x020329E0*/, 1, true) + CPUTiming.FetchCycles(33761792/*0x02032A00*/, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33761952/*0x02032AA0*/);
            // sp+12 is first given the base and then base+68, which is the value the loop reads.
            // R4 ends at base+116, which is passed to FUN_0202CBC0 and to the indirect call on
            // each pass.
            ctx.R4 = 35244460;
            Memory.Write32(ctx.R13 + 12, ctx.R4);
            ctx.R4 = (ctx.R4 + 68);
            Memory.Write32(ctx.R13 + 12, ctx.R4);
            ctx.R4 = (ctx.R4 + 48);
            // Control enters the loop at its test, so a count of 0 runs no passes.
            Scheduler.Cycles += CPUTiming.JumpCycles(33761876, true);
            goto resume_18;
            resume_12:
            Scheduler.Cycles += CPUTiming.FetchCycles(33761792/*0x02032A00*/, 5, true);
            // Loop head: events are checked on every pass so a long loop keeps the scheduler
            // running.
            Recomp.NoteBlock(ctx, 33761802); // 0x02032A0A
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33761802);
            // FUN_0202CBC0 gets the output buffer sp+20, base+116 and the triple at sp+56.
            ctx.R0 = (ctx.R13 + 20);
            uint __v4130 = ctx.R4;
            uint __v4131 = (0);
            uint __v4132 = (__v4130 + __v4131);
            ctx.N = (int)(__v4132) < 0;
            ctx.Z = (__v4132) == 0;
            ctx.C = (__v4132) < __v4130;
            ctx.V = (int)((__v4130 ^ __v4132) & (__v4131 ^ __v4132)) < 0;
            ctx.R1 = __v4132;
            ctx.R2 = (ctx.R13 + 56);
            Scheduler.Cycles += CPUTiming.JumpCycles(33737664, true);
            ctx.R14 = 33761813; // 0x02032A15
            Recomp.PushActiveCall(33761812);
            Funcs.FUN_0202CBC0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33761812)) return;
            resume_13:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33761792/*0x02032A00*/, 6, true) + CPUTiming.FetchCycles(33761824/*0x02032A20*/, 8, true);
            // Copies the 12-byte result at sp+20 to sp+32 and saves the pointer sp+32 at sp+16 for
            // later reloads.
            ctx.R3 = (ctx.R13 + 20);
            ctx.R2 = (ctx.R13 + 32);
            uint r3_58 = ctx.R3;
            uint r3_59 = r3_58;
            ctx.R0 = Memory.Read32(r3_59);
            ctx.R1 = Memory.Read32(r3_59 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r3_59, 2, false);
            ctx.R3 = (r3_58 + 8);
            Memory.Write32(ctx.R13 + 16, ctx.R2);
            uint r2_60 = ctx.R2;
            uint r2_61 = r2_60;
            Memory.Write32(r2_61, ctx.R0);
            Memory.Write32(r2_61 + 4, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r2_61, 2, true);
            ctx.R2 = (r2_60 + 8);
            ctx.R0 = Loads.Word(ctx.R3);
            ctx.R1 = Loads.Word(ctx.R13 + 16);
            Memory.Write32(ctx.R2, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33761952/*0x02032AA0*/);
            ctx.R0 = 35244460;
            ctx.R2 = (2);
            // FUN_02031160 gets the word at base+16, the buffer pointer sp+32 and R2 = 2 << 10 =
            // 2048. C is taken from bit 22 of the unshifted value, the last bit shifted out.
            ctx.R0 = Loads.Word(ctx.R0+16);
            uint __lsl0 = ctx.R2 << 10;
            ctx.N = (int)(__lsl0) < 0;
            ctx.Z = (__lsl0) == 0;
            ctx.C = (ctx.R2 & 0x400000) != 0;
            ctx.R2 = __lsl0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33755488, false);
            ctx.R14 = 33761841; // 0x02032A31
            Recomp.PushActiveCall(33761840);
            Funcs.FUN_02031160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33761840)) return;
            resume_14:
            Scheduler.Cycles += CPUTiming.FetchCycles(33761824/*0x02032A20*/, 5, true);
            // FUN_02031160's result becomes FUN_02032B68's third argument, after base+68 and
            // sp+32.
            uint __v4133 = ctx.R0;
            uint __v4134 = (0);
            uint __v4135 = (__v4133 + __v4134);
            ctx.N = (int)(__v4135) < 0;
            ctx.Z = (__v4135) == 0;
            ctx.C = (__v4135) < __v4133;
            ctx.V = (int)((__v4133 ^ __v4135) & (__v4134 ^ __v4135)) < 0;
            ctx.R2 = __v4135;
            // Reloads base+68 from sp+12 and sp+32 from sp+16, since the previous call may change
            // R0 to R3.
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            ctx.R1 = Loads.Word(ctx.R13 + 16);
            Scheduler.Cycles += CPUTiming.JumpCycles(33762152, true);
            ctx.R14 = 33761851; // 0x02032A3B
            Recomp.PushActiveCall(33761850);
            Funcs.FUN_02032B68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33761850)) return;
            resume_15:
            Scheduler.Cycles += CPUTiming.FetchCycles(33761824/*0x02032A20*/, 3, true) + CPUTiming.FetchCycles(33761856/*0x02032A40*/, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33761956/*0x02032AA4*/);
            // R0 becomes the pointer stored in the global word at the second literal address. The
            // callee is the word at offset 16 of the table that pointer's first word points to,
            // called with that pointer in R0 and base+116 in R1.
            ctx.R0 = 35242192;
            uint __v4136 = ctx.R4;
            uint __v4137 = (0);
            uint __v4138 = (__v4136 + __v4137);
            ctx.N = (int)(__v4138) < 0;
            ctx.Z = (__v4138) == 0;
            ctx.C = (__v4138) < __v4136;
            ctx.V = (int)((__v4136 ^ __v4138) & (__v4137 ^ __v4138)) < 0;
            ctx.R1 = __v4138;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R2 = Loads.Word(ctx.R0 + 0);
            ctx.R2 = Loads.Word(ctx.R2+16);
            ctx.R14 = 33761863;
            // The target is looked up at run time, and its bit 0 chooses Thumb or ARM jump timing.
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R2, (ctx.R2 & 1) != 0);
            ctx.R14 = 33761863; 
            Recomp.LookupFunc(ctx.R2).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33761862)) return;
            resume_16:
            Scheduler.Cycles += CPUTiming.FetchCycles(33761856/*0x02032A40*/, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33761956/*0x02032AA4*/);
            ctx.R0 = 35242192;
            // FUN_020BDCB4 gets the same global pointer plus 16. FUN_020249A8 then runs with
            // whatever R0 that call left.
            ctx.R0 = Loads.Word(ctx.R0 + 0);
            uint __v4139 = ctx.R0;
            uint __v4140 = (16);
            uint __v4141 = (__v4139 + __v4140);
            ctx.N = (int)(__v4141) < 0;
            ctx.Z = (__v4141) == 0;
            ctx.C = (__v4141) < __v4139;
            ctx.V = (int)((__v4139 ^ __v4141) & (__v4140 ^ __v4141)) < 0;
            ctx.R0 = __v4141;
            Scheduler.Cycles += CPUTiming.JumpCycles(34331828, true);
            ctx.R14 = 33761873; // 0x02032A51
            Recomp.PushActiveCall(33761872);
            Funcs.FUN_020BDCB4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33761872)) return;
            resume_17:
            Scheduler.Cycles += CPUTiming.FetchCycles(33761856/*0x02032A40*/, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360, true);
            ctx.R14 = 33761877; // 0x02032A55
            Recomp.PushActiveCall(33761876);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33761876)) return;
            resume_18:
            Scheduler.Cycles += CPUTiming.FetchCycles(33761856/*0x02032A40*/, 2, true);
            // Loop test: R6 is decremented, and the body repeats while the value before
            // decrementing was at least 1. R6 = 3 gives three passes (3, 2, 1) and leaves R6 at
            // 0xFFFFFFFF.
            uint __v4142 = ctx.R6;
            uint __v4143 = (1);
            uint __v4144 = (__v4142 - __v4143);
            ctx.C = (__v4142) >= (__v4143);
            ctx.R6 = __v4144;
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33761802, true);
                goto resume_12;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33761856/*0x02032A40*/, 4, true) + CPUTiming.FetchCycles(33761888/*0x02032A60*/, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33761952/*0x02032AA0*/);
            ctx.R0 = 35244460;
            // After the loop, the word at base+120 is copied into word 1 of the record.
            uint __v4145 = ctx.R5;
            uint __v4146 = (0);
            uint __v4147 = (__v4145 + __v4146);
            ctx.N = (int)(__v4147) < 0;
            ctx.Z = (__v4147) == 0;
            ctx.C = (__v4147) < __v4145;
            ctx.V = (int)((__v4145 ^ __v4147) & (__v4146 ^ __v4147)) < 0;
            ctx.R1 = __v4147;
            ctx.R0 = Loads.Word(ctx.R0+120);
            Memory.Write32(ctx.R5 + 4, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33761952/*0x02032AA0*/);
            ctx.R0 = 35244460;
            // Indirect call through the word at offset 24 of the table that the base block's first
            // word points to, with R0 = base and R1 = the record pointer.
            ctx.R2 = Loads.Word(ctx.R0 + 0);
            ctx.R2 = Loads.Word(ctx.R2+24);
            ctx.R14 = 33761897;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R2, (ctx.R2 & 1) != 0);
            ctx.R14 = 33761897; 
            Recomp.LookupFunc(ctx.R2).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33761896)) return;
            resume_19:
            Scheduler.Cycles += CPUTiming.FetchCycles(33761888/*0x02032A60*/, 10, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33761952/*0x02032AA0*/);
            ctx.R0 = 35244460;
            // Clears the word at base+252, then calls FUN_02032B14 with base+68, 0 and 0 whatever
            // the incoming R3 was.
            ctx.R4 = (0);
            ctx.R0 = (ctx.R0 + 252);
            Memory.Write32(ctx.R0, ctx.R4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33761952/*0x02032AA0*/);
            ctx.R0 = 35244460;
            ctx.R1 = (0);
            uint __v4148 = ctx.R0;
            uint __v4149 = (68);
            uint __v4150 = (__v4148 + __v4149);
            ctx.C = (__v4150) < __v4148;
            ctx.V = (int)((__v4148 ^ __v4150) & (__v4149 ^ __v4150)) < 0;
            ctx.R0 = __v4150;
            uint __v4151 = (0);
            ctx.N = (int)(__v4151) < 0;
            ctx.Z = (__v4151) == 0;
            ctx.R2 = __v4151;
            Scheduler.Cycles += CPUTiming.JumpCycles(33762068, true);
            ctx.R14 = 33761917; // 0x02032A7D
            Recomp.PushActiveCall(33761916);
            Funcs.FUN_02032B14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33761916)) return;
            resume_20:
            Scheduler.Cycles += CPUTiming.FetchCycles(33761888/*0x02032A60*/, 2, true) + CPUTiming.FetchCycles(33761920/*0x02032A80*/, 3, true);
            // FUN_02032AA8 repeats the opening call with R1 changed from 1 to 0.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33761952/*0x02032AA0*/);
            ctx.R0 = 35244460;
            ctx.R1 = (0);
            uint __v4152 = (0);
            ctx.N = (int)(__v4152) < 0;
            ctx.Z = (__v4152) == 0;
            ctx.R2 = __v4152;
            Scheduler.Cycles += CPUTiming.JumpCycles(33761960, true);
            ctx.R14 = 33761927; // 0x02032A87
            Recomp.PushActiveCall(33761926);
            Funcs.FUN_02032AA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33761926)) return;
            resume_21:
            Scheduler.Cycles += CPUTiming.FetchCycles(33761920/*0x02032A80*/, 2, true);
            // Same mode test as at the opening. An R7 of 1 gives R1 = 1 - 2 = 0xFFFFFFFF;
            // otherwise R1 = R4. R0 is 1 here where the opening call passed 0.
            uint __v4153 = ctx.R7;
            uint __v4154 = (1);
            uint __v4155 = (__v4153 - __v4154);
            ctx.Z = (__v4155) == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33761936, true);
                goto resume_22;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33761920/*0x02032A80*/, 3, true);
            ctx.R0 = (1);
            uint __v4156 = ctx.R0;
            uint __v4157 = (2);
            uint __v4158 = (__v4156 - __v4157);
            ctx.N = (int)(__v4158) < 0;
            ctx.Z = (__v4158) == 0;
            ctx.C = (__v4156) >= (__v4157);
            ctx.V = (int)((__v4156 ^ __v4157) & (__v4156 ^ __v4158)) < 0;
            ctx.R1 = __v4158;
            Scheduler.Cycles += CPUTiming.JumpCycles(33761940, true);
            goto resume_23;
            resume_22:
            Scheduler.Cycles += CPUTiming.FetchCycles(33761920/*0x02032A80*/, 2, true);
            // R4 was cleared to 0 above, so R1 is 0 on this path.
            ctx.R0 = (1);
            uint __v4159 = ctx.R4;
            uint __v4160 = (0);
            uint __v4161 = (__v4159 + __v4160);
            ctx.N = (int)(__v4161) < 0;
            ctx.Z = (__v4161) == 0;
            ctx.C = (__v4161) < __v4159;
            ctx.V = (int)((__v4159 ^ __v4161) & (__v4160 ^ __v4161)) < 0;
            ctx.R1 = __v4161;
            resume_23:
            Scheduler.Cycles += CPUTiming.FetchCycles(33761920/*0x02032A80*/, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33761552, true);
            ctx.R14 = 33761945; // 0x02032A99
            Recomp.PushActiveCall(33761944);
            Funcs.FUN_02032910(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33761944)) return;
            resume_24:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33761920/*0x02032A80*/, 2, true);
            // Drops the 68-byte frame and pops R4 to R7 and the saved R14 from the 20-byte block,
            // restoring the caller's R13.
            ctx.R13 = (ctx.R13 + 68);
            uint r13_2015 = ctx.R13;
            uint r13_2016 = r13_2015;
            ctx.R4 = Memory.Read32(r13_2016);
            ctx.R5 = Memory.Read32(r13_2016 + 4);
            ctx.R6 = Memory.Read32(r13_2016 + 8);
            ctx.R7 = Memory.Read32(r13_2016 + 12);
            // The saved R14 is read into a local rather than ctx.R14, so ctx.R14 keeps the last
            // call's return address for the TailJump below.
            uint r14_2017 = Memory.Read32(r13_2016 + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_2016, 5, false);
            ctx.R13 = (r13_2015 + 20);
            // Charges the return branch, with ARM or Thumb timing chosen by bit 0 of the popped
            // address.
            Scheduler.Cycles += CPUTiming.JumpCycles(r14_2017, (r14_2017 & 1) != 0);
            // Normally the popped address equals the entry R14 and the method just returns. Any
            // other value is dispatched to a label in this routine when it is one of the listed
            // branch targets.
            if ((r14_2017 & 0xfffffffe) != returnAddress)
            {
                uint jmptmp;
                switch (r14_2017 & 0xfffffffe)
                {
                    case 33761698: goto resume_3;
                    case 33761702: goto resume_4;
                    case 33761746: goto resume_8;
                    case 33761756: goto resume_9;
                    case 33761772: goto resume_10;
                    case 33761790: goto resume_11;
                    case 33761802: goto resume_12;
                    case 33761862: goto resume_16;
                    case 33761876: goto resume_18;
                    case 33761896: goto resume_19;
                    case 33761936: goto resume_22;
                    case 33761940: goto resume_23;
                    // Any other address inside this routine's range raises a jump error. An
                    // address outside it is entered through IndirectJump, and TailJump then gets
                    // the prior R14 and the entry return address.
                    default: if ((r14_2017 & 0xfffffffe) >= 33761622 && (r14_2017 & 0xfffffffe) < 33761960) throw Recomp.JumpError("FUN_02032954", 33761946, r14_2017); jmptmp = ctx.R14;
                        Recomp.IndirectJump(ctx, r14_2017);
                        Recomp.TailJump(ctx, jmptmp, returnAddress);
                        break;
                }
            }
            // Bit 0 of the popped address sets the CPSR Thumb bit (bit 5), so a return to
            // 0x02000101 leaves Thumb state set.
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (r14_2017 & 1) << 5, 0xff);
        }
    }
}
