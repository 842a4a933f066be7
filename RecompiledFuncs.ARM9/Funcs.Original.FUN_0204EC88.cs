/*
 * Emulates a Thumb routine on the registers and flags in ctx. It pushes R3–R7 and LR, reserves a
 * 40-byte frame, and calls FUN_02040E68 with 0x2132D68 and the incoming R1 to get a loop count.
 * For each index it derives an entry address from two FUN_020185E8 results and filters entries by
 * their signed bytes at +1 and +2. For each match it runs a chain of calls on a stack buffer,
 * choosing callees from buffer byte 2 and from the incoming R0. Every call has a resume label that
 * the TakePendingResume checks at entry can reach. Cycles are charged throughout, and it returns 1
 * in R0.
 */
using System.Runtime.CompilerServices;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Reads R0 as a flag, which is saved at SP+4 and tested after each match. R1 is the
            /// match value for entry byte +2, and 0xFFFFFFFF turns that check off. On a normal
            /// return R0 is 1 and R3–R7 are restored from the stack.
            /// </summary>
            public static void FUN_0204EC88(RecompContext ctx)
            {
                // Runs before any state is touched, so resumed entries are noted too.
                Recomp.NoteEntry(0x204EC88U);
                // Holds the caller's return address with the Thumb bit cleared. The epilogue
                // compares the popped LR with it to tell a normal return from a jump elsewhere.
                uint saved__036 = ctx.R14 & 0xFFFFFFFEU;
                // While a resume is pending, each TakePendingResume checks one address in this
                // function and jumps straight to its label. This skips the prologue, so the frame
                // already on the emulated stack is used as it is.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x204EC96U)) goto case_0x204EC96;
                    if (Recomp.TakePendingResume(0x204EC9EU)) goto case_0x204EC9E;
                    if (Recomp.TakePendingResume(0x204ECA6U)) goto case_0x204ECA6;
                    if (Recomp.TakePendingResume(0x204ECB0U)) goto case_0x204ECB0;
                    if (Recomp.TakePendingResume(0x204ECDAU)) goto case_0x204ECDA;
                    if (Recomp.TakePendingResume(0x204ED04U)) goto case_0x204ED04;
                    if (Recomp.TakePendingResume(0x204ED14U)) goto case_0x204ED14;
                    if (Recomp.TakePendingResume(0x204ED16U)) goto case_0x204ED16;
                    if (Recomp.TakePendingResume(0x204ED20U)) goto case_0x204ED20;
                    if (Recomp.TakePendingResume(0x204ED28U)) goto case_0x204ED28;
                    if (Recomp.TakePendingResume(0x204ED30U)) goto case_0x204ED30;
                    if (Recomp.TakePendingResume(0x204ED3CU)) goto case_0x204ED3C;
                    if (Recomp.TakePendingResume(0x204ED44U)) goto case_0x204ED44;
                    if (Recomp.TakePendingResume(0x204ED50U)) goto case_0x204ED50;
                    if (Recomp.TakePendingResume(0x204ED5CU)) goto case_0x204ED5C;
                    if (Recomp.TakePendingResume(0x204ED70U)) goto case_0x204ED70;
                    // The list covers branch-target labels such as 0x204ED72 and 0x204ED86 as well
                    // as the addresses just after calls.
                    if (Recomp.TakePendingResume(0x204ED72U)) goto case_0x204ED72;
                    if (Recomp.TakePendingResume(0x204ED7EU)) goto case_0x204ED7E;
                    if (Recomp.TakePendingResume(0x204ED80U)) goto case_0x204ED80;
                    if (Recomp.TakePendingResume(0x204ED84U)) goto case_0x204ED84;
                    if (Recomp.TakePendingResume(0x204ED86U)) goto case_0x204ED86;
                }
                // Charges the fetch cost of this block first. NoteBlock then marks the block
                // start, and HandleEvents runs pending scheduler events once Cycles has reached
                // NextEvent.
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.FetchCycles(0x204EC80U, 0x7, true);
                Recomp.NoteBlock(ctx, 0x204EC88U);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x204EC88U);
                }
                // Prologue push: six words are written upward from SP-24, so R3 sits lowest and LR
                // at SP-4, the last word the epilogue pops.
                uint old_sp_000 = ctx.R13;
                uint new_sp_000 = old_sp_000 - 0x18U;
                Memory.Write32(new_sp_000 + 0U, ctx.R3);
                Memory.Write32(new_sp_000 + 4U, ctx.R4);
                Memory.Write32(new_sp_000 + 8U, ctx.R5);
                Memory.Write32(new_sp_000 + 12U, ctx.R6);
                Memory.Write32(new_sp_000 + 16U, ctx.R7);
                Memory.Write32(new_sp_000 + 20U, ctx.R14);
                // Takes the SequentialSaving amount for the six-word burst off the cycle count.
                Scheduler.Cycles = Scheduler.Cycles - CPUTiming.SequentialSaving(new_sp_000, 6, true);
                // SP drops 24 for the push and 40 more for the local frame. In that frame SP+0
                // gets a zero before the last call, SP+4 the incoming R0, SP+8 a call result and
                // SP+12 a computed pointer. SP+16 holds a signed byte, SP+20 the loop limit, SP+24
                // a buffer passed to callees and SP+36 a zero.
                ctx.R13 = ctx.R13 - 0x18U;
                ctx.R13 = ctx.R13 - 40U;
                // The incoming R0 is parked here because the calls below overwrite R0; it is
                // reloaded at 0x204ED44 to pick the tail of each match.
                Memory.Write32(ctx.R13 + 4U, ctx.R0);
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.ReadWordCycles(0x204ED94U);
                // Pool word at 0x204ED94, hence the ReadWordCycles charge; it goes as R0 to
                // FUN_02040E68.
                ctx.R0 = 34811240U; // 0x2132D68
                // Adding 0 copies R1 into R7 with flag updates: N and Z follow the value, while C
                // and V come out false because the operand is zero. R7 keeps this match value for
                // the whole loop.
                uint tmp_000 = ctx.R1;
                uint op2_000 = 0x0U;
                uint new_000 = tmp_000 + op2_000;
                ctx.N = (int)(new_000) < 0;
                ctx.Z = new_000 == 0;
                ctx.C = new_000 < tmp_000;
                ctx.V = (int)((tmp_000 ^ new_000) & (op2_000 ^ new_000)) < 0;
                ctx.R7 = new_000;
                // Every call uses the same pattern. LR gets the return address with bit 0 set for
                // Thumb, and PushActiveCall records the resume address. After the call, an unwind
                // in progress returns from this method unless TryResumeAt lets execution continue
                // at that address.
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.JumpCycles(0x2040E68U, true);
                ctx.R14 = 0x204EC97U;
                Recomp.PushActiveCall(0x204EC96U);
                Funcs.FUN_02040E68(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204EC96U)) return;
                case_0x204EC96:
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.FetchCycles(0x204EC80U, 0x4, true);
                // R4 is the loop index, starting at 0. The count returned in R0 is stored at SP+20
                // and reread on every test because R0 is overwritten inside the body.
                ctx.R4 = 0U;
                Memory.Write32(ctx.R13 + 20U, ctx.R0);
                Memory.Write32(ctx.R13 + 36U, ctx.R4);
                // Enters at the loop test, so a count of 0 or a negative count runs no iteration.
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.JumpCycles(0x204ED86U, true);
                goto case_0x204ED86;
                case_0x204EC9E:
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.FetchCycles(0x204EC80U, 0x1, true) + CPUTiming.FetchCycles(0x204ECA0U, 0x3, true);
                Recomp.NoteBlock(ctx, 0x204EC9EU);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x204EC9EU);
                }
                // FUN_020185E8 gets R0 = R4 and R1 = 5; the second call gets the same arguments.
                uint tmp_001 = ctx.R4;
                uint op2_001 = 0x0U;
                uint new_001 = tmp_001 + op2_001;
                ctx.C = new_001 < tmp_001;
                ctx.V = (int)((tmp_001 ^ new_001) & (op2_001 ^ new_001)) < 0;
                ctx.R0 = new_001;
                // N and Z are taken only from the 5 moved into R1, because that later flag-setting
                // move overrides them. C and V come from the add of 0 and are false.
                uint tmp_002 = 0x5U;
                ctx.N = (int)(tmp_002) < 0;
                ctx.Z = tmp_002 == 0;
                ctx.R1 = tmp_002;
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.JumpCycles(0x20185E8U, false);
                ctx.R14 = 0x204ECA7U;
                Recomp.PushActiveCall(0x204ECA6U);
                Funcs.FUN_020185E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204ECA6U)) return;
                case_0x204ECA6:
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.FetchCycles(0x204ECA0U, 0x5, true);
                // The first FUN_020185E8 result is held in R5 across the second call.
                ctx.R5 = ctx.R0;
                uint tmp_003 = ctx.R4;
                uint op2_002 = 0x0U;
                uint new_002 = tmp_003 + op2_002;
                ctx.C = new_002 < tmp_003;
                ctx.V = (int)((tmp_003 ^ new_002) & (op2_002 ^ new_002)) < 0;
                ctx.R0 = new_002;
                uint tmp_004 = 0x5U;
                ctx.N = (int)(tmp_004) < 0;
                ctx.Z = tmp_004 == 0;
                ctx.R1 = tmp_004;
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.JumpCycles(0x20185E8U, false);
                ctx.R14 = 0x204ECB1U;
                Recomp.PushActiveCall(0x204ECB0U);
                Funcs.FUN_020185E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204ECB0U)) return;
                case_0x204ECB0:
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.FetchCycles(0x204ECA0U, 0x8, true) + CPUTiming.FetchCycles(0x204ECC0U, 0x5, true);
                // The entry address is 0x2132D68 + 100 × first result + 20 × the R1 left by the
                // second call. For example, a first result of 2 and R1 = 3 give 0x2132D68 + 200 +
                // 60 = 0x2132E6C. R5 keeps that address for the rest of the iteration.
                ctx.R0 = 100U;
                ctx.R2 = ctx.R5;
                uint new_003 = ctx.R0 * ctx.R2;
                ctx.R2 = new_003;
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.ReadWordCycles(0x204ED94U);
                ctx.R0 = 34811240U; // 0x2132D68
                ctx.R2 = ctx.R0 + ctx.R2;
                ctx.R0 = 0x14U;
                uint new_004 = ctx.R1 * ctx.R0;
                ctx.R0 = new_004;
                ctx.R5 = ctx.R2 + ctx.R0;
                // R0 becomes 1 - 2 = 0xFFFFFFFF, so the sign-extended byte at entry+1 is compared
                // with -1. A stored 0xFF matches; any other byte skips to the index increment at
                // 0x204ED84.
                ctx.R0 = 0x1U;
                ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R5 + 0x1U);
                ctx.R0 = ctx.R0 - 2U;
                uint new_005 = ctx.R1 - ctx.R0;
                ctx.Z = new_005 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles = Scheduler.Cycles + CPUTiming.JumpCycles(0x204ED84U, true);
                    goto case_0x204ED84;
                }
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.FetchCycles(0x204ECC0U, 0x4, true);
                // R0 becomes ~0 = 0xFFFFFFFF. When R7 equals it, the byte +2 comparison is skipped
                // and the entry is handled.
                ctx.R0 = 0U;
                ctx.R0 = ~ctx.R0;
                uint new_006 = ctx.R7 - ctx.R0;
                ctx.Z = new_006 == 0;
                uint new_007;
                if (ctx.Z)
                {
                    Scheduler.Cycles = Scheduler.Cycles + CPUTiming.JumpCycles(0x204ECDAU, true);
                }
                else
                {
                    // Otherwise the sign-extended byte at entry+2 must equal R7. For example, R7 =
                    // 5 handles only entries whose byte +2 is 5, and a mismatch goes to the
                    // increment.
                    Scheduler.Cycles = Scheduler.Cycles + CPUTiming.FetchCycles(0x204ECC0U, 0x4, true);
                    ctx.R0 = 0x2U;
                    ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R5 + 0x2U);
                    new_007 = ctx.R7 - ctx.R0;
                    ctx.Z = new_007 == 0;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles = Scheduler.Cycles + CPUTiming.JumpCycles(0x204ED84U, true);
                        goto case_0x204ED84;
                    }
                }
                // Handles a matched entry, reached by fall-through or by the pop and resume
                // dispatch. Byte +2, sign-extended, is saved at SP+16 and passed as R0 to several
                // later calls.
                case_0x204ECDA:
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.FetchCycles(0x204ECC0U, 0x3, true) + CPUTiming.FetchCycles(0x204ECE0U, 0x10, true) + CPUTiming.FetchCycles(0x204ED00U, 0x2, true);
                ctx.R0 = 0x2U;
                ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R5 + 0x2U);
                Memory.Write32(ctx.R13 + 16U, ctx.R0);
                ctx.R0 = 0x4U;
                ctx.R1 = Loads.Word(ctx.R13 + 16U);
                // R6 gets the signed halfword at entry+4. It is passed to FUN_0203D410 and
                // FUN_0203D500, and its zero test decides the second FUN_02025A28 call.
                ctx.R6 = Loads.SignedHalfword(ctx.R5 + 0x4U);
                ctx.R2 = ctx.R1;
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.ReadWordCycles(0x204ED98U);
                // SP+12 gets 0x21A1B8C + 598 × byte +2, using pool words at 0x204ED98 and
                // 0x204ED9C. For example, byte 2 gives 0x21A1B8C + 1196 = 0x21A2038, while a
                // negative byte wraps the unsigned product to an address below 0x21A1B8C.
                ctx.R0 = 598U; // 0x256
                ctx.R1 = 0x14U;
                uint new_008 = ctx.R0 * ctx.R2;
                ctx.R2 = new_008;
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.ReadWordCycles(0x204ED9CU);
                ctx.R0 = 35265420U; // 0x21A1B8C
                ctx.R0 = ctx.R0 + ctx.R2;
                Memory.Write32(ctx.R13 + 12U, ctx.R0);
                ctx.R2 = ctx.R6;
                // R1 becomes the unsigned halfword at that SP+12 pointer + 20 × R6 + 20; R6 = 3,
                // for example, reads 80 bytes past the pointer. FUN_0203C8C0 gets it with R0 set
                // to the buffer at SP+24.
                uint new_009 = ctx.R1 * ctx.R2;
                ctx.R2 = new_009;
                ctx.R1 = Loads.Word(ctx.R13 + 12U);
                ctx.R0 = ctx.R13 + 0x18U;
                uint tmp_005 = ctx.R1;
                uint op2_003 = ctx.R2;
                uint new_010 = tmp_005 + op2_003;
                ctx.N = (int)(new_010) < 0;
                ctx.Z = new_010 == 0;
                ctx.C = new_010 < tmp_005;
                ctx.V = (int)((tmp_005 ^ new_010) & (op2_003 ^ new_010)) < 0;
                ctx.R1 = new_010;
                ctx.R1 = Loads.Halfword(ctx.R1 + 20U);
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.JumpCycles(0x203C8C0U, true);
                ctx.R14 = 0x204ED05U;
                Recomp.PushActiveCall(0x204ED04U);
                Funcs.FUN_0203C8C0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204ED04U)) return;
                case_0x204ED04:
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.FetchCycles(0x204ED00U, 0x4, true);
                // After FUN_0203C8C0, the unsigned byte at buffer offset 2 (SP+26) selects the
                // callee. A value of 0xB calls FUN_0203D3B8 with byte +2 and 1; any other value
                // calls FUN_0203D410 with byte +2, R6 and 1. Both paths join at 0x204ED20 with the
                // result in R0.
                ctx.R0 = ctx.R13 + 0x18U;
                ctx.R0 = Memory.Read8(ctx.R0 + 0x2U);
                uint tmp_006 = ctx.R0;
                uint op2_004 = 0xBU;
                uint new_011 = tmp_006 - op2_004;
                ctx.Z = new_011 == 0;
                ctx.C = tmp_006 >= op2_004;
                ctx.V = (int)((tmp_006 ^ op2_004) & (tmp_006 ^ new_011)) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles = Scheduler.Cycles + CPUTiming.JumpCycles(0x204ED16U, true);
                    goto case_0x204ED16;
                }
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.FetchCycles(0x204ED00U, 0x4, true);
                ctx.R0 = Loads.Word(ctx.R13 + 16U);
                uint tmp_007 = 0x1U;
                ctx.N = (int)(tmp_007) < 0;
                ctx.Z = tmp_007 == 0;
                ctx.R1 = tmp_007;
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.JumpCycles(0x203D3B8U, true);
                ctx.R14 = 0x204ED15U;
                Recomp.PushActiveCall(0x204ED14U);
                Funcs.FUN_0203D3B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204ED14U)) return;
                case_0x204ED14:
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.FetchCycles(0x204ED00U, 0x1, true);
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.JumpCycles(0x204ED20U, true);
                goto case_0x204ED20;
                case_0x204ED16:
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.FetchCycles(0x204ED00U, 0x5, true);
                ctx.R0 = Loads.Word(ctx.R13 + 16U);
                uint tmp_008 = ctx.R6;
                uint op2_005 = 0x0U;
                uint new_012 = tmp_008 + op2_005;
                ctx.C = new_012 < tmp_008;
                ctx.V = (int)((tmp_008 ^ new_012) & (op2_005 ^ new_012)) < 0;
                ctx.R1 = new_012;
                uint tmp_009 = 0x1U;
                ctx.N = (int)(tmp_009) < 0;
                ctx.Z = tmp_009 == 0;
                ctx.R2 = tmp_009;
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.JumpCycles(0x203D410U, true);
                ctx.R14 = 0x204ED21U;
                Recomp.PushActiveCall(0x204ED20U);
                Funcs.FUN_0203D410(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204ED20U)) return;
                case_0x204ED20:
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.FetchCycles(0x204ED20U, 0x4, true);
                // The selected call's result is kept at SP+8 for FUN_02025A68, because
                // FUN_020750A0 and FUN_02025A28 reuse R0.
                Memory.Write32(ctx.R13 + 8U, ctx.R0);
                ctx.R0 = ctx.R13 + 0x18U;
                // FUN_020750A0 gets the buffer at SP+24. Its R0 result goes in R1 to FUN_02025A28,
                // which gets R0 = 10.
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.JumpCycles(0x20750A0U, true);
                ctx.R14 = 0x204ED29U;
                Recomp.PushActiveCall(0x204ED28U);
                Funcs.FUN_020750A0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204ED28U)) return;
                case_0x204ED28:
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.FetchCycles(0x204ED20U, 0x4, true);
                uint tmp_010 = ctx.R0;
                uint op2_006 = 0x0U;
                uint new_013 = tmp_010 + op2_006;
                ctx.C = new_013 < tmp_010;
                ctx.V = (int)((tmp_010 ^ new_013) & (op2_006 ^ new_013)) < 0;
                ctx.R1 = new_013;
                uint tmp_011 = 0xAU;
                ctx.N = (int)(tmp_011) < 0;
                ctx.Z = tmp_011 == 0;
                ctx.R0 = tmp_011;
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.JumpCycles(0x2025A28U, true);
                ctx.R14 = 0x204ED31U;
                Recomp.PushActiveCall(0x204ED30U);
                Funcs.FUN_02025A28(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204ED30U)) return;
                case_0x204ED30:
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.FetchCycles(0x204ED20U, 0x2, true);
                // When R6, the halfword from entry+4, is zero, a second FUN_02025A28 call with R0
                // = 10 gets the SP+12 pointer in R1. Any nonzero R6 skips that call.
                uint tmp_012 = ctx.R6;
                uint op2_007 = 0x0U;
                uint new_014 = tmp_012 - op2_007;
                ctx.Z = new_014 == 0;
                ctx.C = tmp_012 >= op2_007;
                ctx.V = (int)((tmp_012 ^ op2_007) & (tmp_012 ^ new_014)) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles = Scheduler.Cycles + CPUTiming.JumpCycles(0x204ED3CU, true);
                    goto case_0x204ED3C;
                }
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.FetchCycles(0x204ED20U, 0x4, true);
                ctx.R1 = Loads.Word(ctx.R13 + 12U);
                uint tmp_013 = 0xAU;
                ctx.N = (int)(tmp_013) < 0;
                ctx.Z = tmp_013 == 0;
                ctx.R0 = tmp_013;
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.JumpCycles(0x2025A28U, true);
                ctx.R14 = 0x204ED3DU;
                Recomp.PushActiveCall(0x204ED3CU);
                Funcs.FUN_02025A28(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204ED3CU)) return;
                case_0x204ED3C:
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.FetchCycles(0x204ED20U, 0x2, true) + CPUTiming.FetchCycles(0x204ED40U, 0x2, true);
                // FUN_02025A68 gets R0 = 1 and R1 = the result saved at SP+8.
                ctx.R1 = Loads.Word(ctx.R13 + 8U);
                uint tmp_014 = 0x1U;
                ctx.N = (int)(tmp_014) < 0;
                ctx.Z = tmp_014 == 0;
                ctx.R0 = tmp_014;
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.JumpCycles(0x2025A68U, true);
                ctx.R14 = 0x204ED45U;
                Recomp.PushActiveCall(0x204ED44U);
                Funcs.FUN_02025A68(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204ED44U)) return;
                case_0x204ED44:
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.FetchCycles(0x204ED40U, 0x3, true);
                // The incoming R0 saved at SP+4 picks the tail. A nonzero value calls FUN_0203C0D8
                // with pool word 0x204EDA0, then FUN_0203D500, then FUN_020CCAA0. Zero makes one
                // FUN_0203C0D8 call with a constant chosen by buffer byte 2.
                ctx.R0 = Loads.Word(ctx.R13 + 4U);
                uint tmp_015 = ctx.R0;
                uint op2_008 = 0x0U;
                uint new_015 = tmp_015 - op2_008;
                ctx.N = (int)(new_015) < 0;
                ctx.Z = new_015 == 0;
                ctx.C = tmp_015 >= op2_008;
                ctx.V = (int)((tmp_015 ^ op2_008) & (tmp_015 ^ new_015)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles = Scheduler.Cycles + CPUTiming.JumpCycles(0x204ED72U, true);
                    goto case_0x204ED72;
                }
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.FetchCycles(0x204ED40U, 0x3, true);
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.ReadWordCycles(0x204EDA0U);
                ctx.R0 = 1665996417U; // 0x634D1681
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.JumpCycles(0x203C0D8U, true);
                ctx.R14 = 0x204ED51U;
                Recomp.PushActiveCall(0x204ED50U);
                Funcs.FUN_0203C0D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204ED50U)) return;
                case_0x204ED50:
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.FetchCycles(0x204ED40U, 0x6, true);
                // FUN_0203D500 gets R0 = byte +2 from SP+16, R1 = R6, and R2 = ~0 = 0xFFFFFFFF.
                ctx.R2 = 0x0U;
                ctx.R0 = Loads.Word(ctx.R13 + 16U);
                uint tmp_016 = ctx.R6;
                uint op2_009 = 0x0U;
                uint new_016 = tmp_016 + op2_009;
                ctx.C = new_016 < tmp_016;
                ctx.V = (int)((tmp_016 ^ new_016) & (op2_009 ^ new_016)) < 0;
                ctx.R1 = new_016;
                uint tmp_017 = ~ctx.R2;
                ctx.N = (int)(tmp_017) < 0;
                ctx.Z = tmp_017 == 0;
                ctx.R2 = tmp_017;
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.JumpCycles(0x203D500U, true);
                ctx.R14 = 0x204ED5DU;
                Recomp.PushActiveCall(0x204ED5CU);
                Funcs.FUN_0203D500(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204ED5CU)) return;
                case_0x204ED5C:
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.FetchCycles(0x204ED40U, 0x2, true) + CPUTiming.FetchCycles(0x204ED60U, 0x8, true);
                // Copies the word at entry+0x10 into entry+0xC and writes 0 to SP+0. FUN_020CCAA0
                // is then called with R0 = 0x97, R1 = 0, R2 = 0 and R3 = 0x10.
                ctx.R0 = Loads.Word(ctx.R5 + 0x10U);
                ctx.R1 = 0x0U;
                Memory.Write32(ctx.R5 + 12U, ctx.R0);
                ctx.R0 = 0x0U;
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = 0x97U;
                ctx.R2 = 0x0U;
                uint tmp_018 = 0x10U;
                ctx.N = (int)(tmp_018) < 0;
                ctx.Z = tmp_018 == 0;
                ctx.R3 = tmp_018;
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.JumpCycles(0x20CCAA0U, true);
                ctx.R14 = 0x204ED71U;
                Recomp.PushActiveCall(0x204ED70U);
                Funcs.FUN_020CCAA0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204ED70U)) return;
                case_0x204ED70:
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.FetchCycles(0x204ED60U, 0x1, true);
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.JumpCycles(0x204ED84U, true);
                goto case_0x204ED84;
                case_0x204ED72:
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.FetchCycles(0x204ED60U, 0x4, true);
                // On the zero-flag path, buffer byte 2 equal to 0xB loads pool word 0x204EDA4; any
                // other value loads 0x204EDA8. Both reach the single FUN_0203C0D8 call site at
                // 0x204ED80.
                ctx.R0 = ctx.R13 + 0x18U;
                ctx.R0 = Memory.Read8(ctx.R0 + 0x2U);
                uint tmp_019 = ctx.R0;
                uint op2_010 = 0xBU;
                uint new_017 = tmp_019 - op2_010;
                ctx.N = (int)(new_017) < 0;
                ctx.Z = new_017 == 0;
                ctx.C = tmp_019 >= op2_010;
                ctx.V = (int)((tmp_019 ^ op2_010) & (tmp_019 ^ new_017)) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles = Scheduler.Cycles + CPUTiming.JumpCycles(0x204ED7EU, true);
                    goto case_0x204ED7E;
                }
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.FetchCycles(0x204ED60U, 0x2, true);
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.ReadWordCycles(0x204EDA4U);
                ctx.R0 = 4213867320U; // 0xFB2A8338
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.JumpCycles(0x204ED80U, true);
                goto case_0x204ED80;
                case_0x204ED7E:
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.FetchCycles(0x204ED60U, 0x1, true);
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.ReadWordCycles(0x204EDA8U);
                ctx.R0 = 1646514818U; // 0x6223D282
                case_0x204ED80:
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.FetchCycles(0x204ED80U, 0x2, true);
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.JumpCycles(0x203C0D8U, true);
                ctx.R14 = 0x204ED85U;
                Recomp.PushActiveCall(0x204ED84U);
                Funcs.FUN_0203C0D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204ED84U)) return;
                case_0x204ED84:
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.FetchCycles(0x204ED80U, 0x1, true);
                ctx.R4 = ctx.R4 + 1U;
                case_0x204ED86:
                uint old_lr_003;
                uint old_lr_002;
                do
                {
                    // The loop test reloads the limit from SP+20 and compares it signed: N != V
                    // means R4 < limit as signed ints. A limit of 3 runs indexes 0, 1 and 2, and
                    // 0x80000000 reads as negative and runs none.
                    Scheduler.Cycles = Scheduler.Cycles + CPUTiming.FetchCycles(0x204ED80U, 0x3, true);
                    ctx.R0 = Loads.Word(ctx.R13 + 20U);
                    uint tmp_020 = ctx.R4;
                    uint op2_011 = ctx.R0;
                    uint new_018 = tmp_020 - op2_011;
                    ctx.N = (int)(new_018) < 0;
                    ctx.C = tmp_020 >= op2_011;
                    ctx.V = (int)((tmp_020 ^ op2_011) & (tmp_020 ^ new_018)) < 0;
                    if (ctx.N != ctx.V)
                    {
                        Scheduler.Cycles = Scheduler.Cycles + CPUTiming.JumpCycles(0x204EC9EU, true);
                        goto case_0x204EC9E;
                    }
                    // Epilogue: sets R0 = 1 as the return value, frees the 40-byte frame, pops
                    // R3–R7 and the saved LR into old_lr_002, and lifts SP by 24.
                    Scheduler.Cycles = Scheduler.Cycles + 1L + CPUTiming.FetchCycles(0x204ED80U, 0x3, true);
                    uint tmp_021 = 0x1U;
                    ctx.N = (int)(tmp_021) < 0;
                    ctx.Z = tmp_021 == 0;
                    ctx.R0 = tmp_021;
                    ctx.R13 += 40U;
                    uint old_sp_001 = ctx.R13;
                    uint addr_001 = old_sp_001;
                    ctx.R3 = Memory.Read32(addr_001);
                    ctx.R4 = Memory.Read32(addr_001 + 4U);
                    ctx.R5 = Memory.Read32(addr_001 + 8U);
                    ctx.R6 = Memory.Read32(addr_001 + 12U);
                    ctx.R7 = Memory.Read32(addr_001 + 16U);
                    old_lr_002 = Memory.Read32(addr_001 + 20U);
                    Scheduler.Cycles = Scheduler.Cycles - CPUTiming.SequentialSaving(addr_001, 6, false);
                    ctx.R13 = old_sp_001 + 24U;
                    Scheduler.Cycles = Scheduler.Cycles + CPUTiming.JumpCycles(old_lr_002, (old_lr_002 & 1U) != 0);
                    // A popped address equal to the entry return address, ignoring bit 0, is a
                    // normal return.
                    if ((old_lr_002 & ~1U) == saved__036)
                        goto __pop_return;
                    // Otherwise the popped address, with bit 0 cleared, is compared with labels in
                    // this function by address range and switch, and control jumps to a match. A
                    // value of 0x204ED86 repeats the do-loop, which is the loop test.
                    old_lr_003 = old_lr_002 & 0xFFFFFFFEU;
                    if(old_lr_003 <= 0x204ED3CU)
                    {
                        if(old_lr_003 <= 0x204ECDAU)
                        {
                            switch(old_lr_003)
                            {
                                case 0x204EC9E: goto case_0x204EC9E;
                                case 0x204ECDA: goto case_0x204ECDA;
                            }
                        }
                        else
                        {
                            switch(old_lr_003)
                            {
                                case 0x204ED16: goto case_0x204ED16;
                                case 0x204ED20: goto case_0x204ED20;
                                case 0x204ED3C: goto case_0x204ED3C;
                            }
                        }
                    }
                    else
                    {
                        if(old_lr_003 <= 0x204ED7EU)
                        {
                            switch(old_lr_003)
                            {
                                case 0x204ED72: goto case_0x204ED72;
                                case 0x204ED7E: goto case_0x204ED7E;
                            }
                        }
                        else
                        {
                            switch(old_lr_003)
                            {
                                case 0x204ED80: goto case_0x204ED80;
                                case 0x204ED84: goto case_0x204ED84;
                            }
                        }
                    }
                } while (old_lr_003 == 0x204ED86U);
                // An unmatched address inside 0x204EC8A–0x204EDAB (0x204EC8A + 0x122) throws
                // JumpError naming this function and the pop site 0x204ED90. For example,
                // 0x204ED00 lies in that range but has no label.
                if ((old_lr_002 & 0xFFFFFFFEU) - 0x204EC8AU < 0x122U)
                {
                    throw Recomp.JumpError("FUN_0204EC88", 0x204ED90U, old_lr_002);
                }
                // Any other address goes to IndirectJump. TailJump then gets the R14 captured
                // before that call and the entry return address.
                uint target = ctx.R14;
                Recomp.IndirectJump(ctx, old_lr_002);
                Recomp.TailJump(ctx, target, saved__036);
                // Sets CPSR bit 5, the Thumb-state flag, from bit 0 of the return address.
                __pop_return:
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | (old_lr_002 & 0x1U) << 5, 0xFF);
            }
        }
    }
}
