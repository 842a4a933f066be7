/*
 * Runs the guest ARM9 routine at 0x205C818 on the register context ctx, keeping guest registers,
 * flags, stack memory and the scheduler's cycle count in step with each guest instruction. It
 * saves R1–R7 and R14 in a 32-byte frame, takes inputs in R0, R1 and R2, and works on a record at
 * offset 0x1E0 and a block at offset 0x240 from the pointer stored at 0x219E1EC. A zero R0 runs a
 * reset path. A nonzero R0 picks a path from R1: zero, equal to the word at 0x20FF90C + 24, equal
 * to 31, or any other value. Each path ends by writing a new value to 0x20FF90C + 24 before
 * popping the frame. Every call to another routine is bracketed by PushActiveCall/PopActiveCall
 * and followed by an unwind check, and the points after those calls can be re-entered through the
 * pending-resume table at the top.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0205C818(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x205C818u);
            // The base is the caller's return address with bit 0 cleared. Each of the three exits
            // compares the popped return address against it to tell a plain return from a jump
            // elsewhere.
            uint __recomp_assert_base_FUN_0205C818 = ctx.R14 & ~1u;

            // When a resume is pending, each TakePendingResume call tests one re-entry address and
            // jumps straight to its label, skipping the frame setup below. Those labels therefore
            // rely on ctx and the stack already holding the state they had at that point, such as
            // R4, R5 and the locals at [SP]. If no address matches, execution falls through to the
            // normal entry.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33933360 /*0x0205C830*/)) goto loc_205C830;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33933368 /*0x0205C838*/)) goto loc_205C838;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33933378 /*0x0205C842*/)) goto loc_205C842;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33933386 /*0x0205C84A*/)) goto loc_205C84A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33933400 /*0x0205C858*/)) goto loc_205C858;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33933424 /*0x0205C870*/)) goto loc_205C870;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33933432 /*0x0205C878*/)) goto loc_205C878;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33933440 /*0x0205C880*/)) goto loc_205C880;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33933442 /*0x0205C882*/)) goto loc_205C882;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33933446 /*0x0205C886*/)) goto loc_205C886;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33933458 /*0x0205C892*/)) goto loc_205C892;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33933468 /*0x0205C89C*/)) goto loc_205C89C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33933478 /*0x0205C8A6*/)) goto loc_205C8A6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33933486 /*0x0205C8AE*/)) goto loc_205C8AE;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33933496 /*0x0205C8B8*/)) goto loc_205C8B8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33933518 /*0x0205C8CE*/)) goto loc_205C8CE;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33933522 /*0x0205C8D2*/)) goto loc_205C8D2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33933532 /*0x0205C8DC*/)) goto loc_205C8DC;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33933548 /*0x0205C8EC*/)) goto loc_205C8EC;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33933572 /*0x0205C904*/)) goto loc_205C904;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33933578 /*0x0205C90A*/)) goto loc_205C90A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33933580 /*0x0205C90C*/)) goto loc_205C90C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33933588 /*0x0205C914*/)) goto loc_205C914;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33933604 /*0x0205C924*/)) goto loc_205C924;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33933608 /*0x0205C928*/)) goto loc_205C928;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33933612 /*0x0205C92C*/)) goto loc_205C92C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33933614 /*0x0205C92E*/)) goto loc_205C92E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33933636 /*0x0205C944*/)) goto loc_205C944;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33933644 /*0x0205C94C*/)) goto loc_205C94C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33933650 /*0x0205C952*/)) goto loc_205C952;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33933660 /*0x0205C95C*/)) goto loc_205C95C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33933668 /*0x0205C964*/)) goto loc_205C964;
            }

            // Charges the fetch cost of the entry block before any work: 4 instructions from
            // 0x205C818 up to 0x205C820, then 7 starting at 0x205C820. Each FetchCycles call
            // throughout names a 32-byte-aligned span and an instruction count within it.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C800, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C820, 7, true);

            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x205C818);
            // The scheduler's next event time is checked once at entry. If the accumulated cycles
            // have reached it, HandleEvents runs before any of the routine's register or memory
            // effects.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x205C818);

            // Pushes R1–R7 and R14 as eight words below SP, lowest register at the lowest address.
            // Once SP is lowered, [SP] holds R1, [SP+4] holds R2, [SP+8] holds R3 and [SP+28]
            // holds the return address. The R1–R3 slots are then reused as locals: [SP] for the
            // incoming R2, [SP+4] for a 0/1 value and [SP+8] for a table word.
            var __recomp_tmp_0 = ctx.R13;
            NTRModern.ARM9.Memory.Write32((uint)(__recomp_tmp_0 - (uint)0X20u), (uint)ctx.R1);
            NTRModern.ARM9.Memory.Write32((uint)(__recomp_tmp_0 - (uint)0X20u + 4), (uint)ctx.R2);
            NTRModern.ARM9.Memory.Write32((uint)(__recomp_tmp_0 - (uint)0X20u + 8), (uint)ctx.R3);
            NTRModern.ARM9.Memory.Write32((uint)(__recomp_tmp_0 - (uint)0X20u + 12), (uint)ctx.R4);
            NTRModern.ARM9.Memory.Write32((uint)(__recomp_tmp_0 - (uint)0X20u + 16), (uint)ctx.R5);
            NTRModern.ARM9.Memory.Write32((uint)(__recomp_tmp_0 - (uint)0X20u + 20), (uint)ctx.R6);
            NTRModern.ARM9.Memory.Write32((uint)(__recomp_tmp_0 - (uint)0X20u + 24), (uint)ctx.R7);
            NTRModern.ARM9.Memory.Write32((uint)(__recomp_tmp_0 - (uint)0X20u + 28), (uint)ctx.R14);
            // SequentialSaving is subtracted after the eight stores, rebating cycles for the run
            // of consecutive words. The exits make the same call with false for the eight loads.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__recomp_tmp_0 - 0x20u, 8, true);
            ctx.R13 = __recomp_tmp_0 - (uint)0X20u;
            // R5 keeps the incoming R1 for the rest of the routine, and every branch and record
            // store below keys on it.
            ctx.R5 = ctx.R1;
            // The cost of reading a literal word is billed at 0x205C96C, and the constant
            // 0x219E1EC is then placed in R1 directly. The same pattern recurs for 0x20FF90C,
            // 0x20E65F0 and 0x20E4720 with their own billing addresses.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x205C96Cu);
            ctx.R1 = 0x219E1ECu;
            // R7 gets the pointer stored at 0x219E1EC. With R6 = 30 << 4 = 480 (0x1E0), R4 becomes
            // that pointer + 0x1E0. R6 then becomes 480 + 96 = 576 (0x240), so R7 + R6 later
            // addresses the pointer + 0x240. For example, a stored pointer of 0x2200000 gives R4 =
            // 0x22001E0 and R7 + R6 = 0x2200240.
            ctx.R6 = 30u;
            ctx.R7 = LibRecomp.ARM9.Loads.Word(ctx.R1);
            ctx.R6 = ctx.R6 << 4;
            ctx.R4 = ctx.R7 + ctx.R6;
            ctx.R6 = ctx.R6 + 96u;
            // The incoming R2 overwrites the pushed R1 slot at [SP]. Later tests reload it from
            // there, because R2 itself is overwritten by calls and argument setup.
            NTRModern.ARM9.Memory.Write32(ctx.R13, (uint)ctx.R2);
            {
                // Only Z is set, from R0 == 0. A nonzero R0 continues at 0x205C830. A zero R0 pays
                // one more fetch for the unconditional branch and goes to the reset path at
                // 0x205C952.
                var __recomp_flag_tmp = (uint)ctx.R0;
                ctx.Z = __recomp_flag_tmp == (uint)0;
            }

            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205C830, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C820, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205C952, true);
                goto loc_205C952;
            }

        loc_205C830:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C820, 2, true);
            // Compares R5 with 0 as a full subtract; with zero as the operand, C is always set and
            // V always clear. A nonzero R5 continues at 0x205C842, while R5 == 0 calls
            // FUN_0205C7CC and then ends the routine.
            uint __recomp_tmp_2 = ctx.R5;
            uint __recomp_tmp_3 = 0u;
            uint __recomp_tmp_4 = __recomp_tmp_2 - __recomp_tmp_3;
            ctx.N = (int)__recomp_tmp_4 < 0;
            ctx.Z = (uint)__recomp_tmp_4 == (uint)0;
            ctx.C = __recomp_tmp_2 >= __recomp_tmp_3;
            ctx.V = ((__recomp_tmp_2 ^ __recomp_tmp_3) & (__recomp_tmp_2 ^ __recomp_tmp_4)) >> 31 != 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205C842, true);
                goto loc_205C842;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C820, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205C7CC, true);
            // R14 gets the return point 0x205C838 with bit 0 set, and PushActiveCall records the
            // plain address. The same setup, with a different address, precedes every call below.
            ctx.R14 = 0x205C839u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x205C838u);
            Funcs.FUN_0205C7CC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If the callee left an unwind in progress and TryResumeAt does not accept 0x205C838,
            // the routine returns at once. It skips its exit sequence, so SP stays 32 bytes lower
            // and the frame is not popped.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x205C838u)) return;
        loc_205C838:;
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C820, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C840, 1, true);
            // Builds 0xFFFFFFFF as NOT 0, setting N and clearing Z, and stores it at 0x20FF90C +
            // 24. The other exits write R5 or R4 − 1 to this same word.
            ctx.R1 = 0u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x205C970u);
            ctx.R0 = 0x20FF90Cu;
            uint __recomp_tmp_5 = ~ctx.R1;
            ctx.N = (int)__recomp_tmp_5 < 0;
            ctx.Z = (uint)__recomp_tmp_5 == (uint)0;
            ctx.R1 = __recomp_tmp_5;
            NTRModern.ARM9.Memory.Write32((ctx.R0 + (uint)24), (uint)ctx.R1);
            // Pops the frame: R1–R3 come back from the reused local slots rather than their entry
            // values, and R4–R7 are restored. The saved return address goes into a temporary
            // rather than a register, and SP rises by 32.
            var __recomp_tmp_6 = ctx.R13;
            uint __recomp_tmp_7 = (uint)__recomp_tmp_6 + (uint)0u;
            uint __recomp_tmp_8 = __recomp_tmp_7;
            ctx.R1 = NTRModern.ARM9.Memory.Read32((uint)(__recomp_tmp_8 - (uint)0));
            ctx.R2 = NTRModern.ARM9.Memory.Read32((uint)(__recomp_tmp_8 - (uint)0 + 4));
            ctx.R3 = NTRModern.ARM9.Memory.Read32((uint)(__recomp_tmp_8 - (uint)0 + 8));
            ctx.R4 = NTRModern.ARM9.Memory.Read32((uint)(__recomp_tmp_8 - (uint)0 + 12));
            ctx.R5 = NTRModern.ARM9.Memory.Read32((uint)(__recomp_tmp_8 - (uint)0 + 16));
            ctx.R6 = NTRModern.ARM9.Memory.Read32((uint)(__recomp_tmp_8 - (uint)0 + 20));
            ctx.R7 = NTRModern.ARM9.Memory.Read32((uint)(__recomp_tmp_8 - (uint)0 + 24));
            uint __recomp_tmp_9 = NTRModern.ARM9.Memory.Read32((uint)(__recomp_tmp_8 - (uint)0 + 28));
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__recomp_tmp_8 - 0u, 8, false);
            ctx.R13 = __recomp_tmp_6 + 32u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__recomp_tmp_9, (__recomp_tmp_9 & 1) != 0);
            // A popped address equal to the entry base is the normal return to the caller.
            // Otherwise, a target matching one of this routine's labels is followed by goto. A
            // target between 0x205C81A and just below 0x205C97C that matches no label throws
            // JumpError, and any other target is passed to IndirectJump and then TailJump.
            if ((__recomp_tmp_9 & ~1u) != __recomp_assert_base_FUN_0205C818)
            {
                switch (__recomp_tmp_9 & ~1u)
                {
                    case 33933360 /*0x205C830*/: goto loc_205C830;
                    case 33933378 /*0x205C842*/: goto loc_205C842;
                    case 33933400 /*0x205C858*/: goto loc_205C858;
                    case 33933424 /*0x205C870*/: goto loc_205C870;
                    case 33933440 /*0x205C880*/: goto loc_205C880;
                    case 33933442 /*0x205C882*/: goto loc_205C882;
                    case 33933446 /*0x205C886*/: goto loc_205C886;
                    case 33933518 /*0x205C8CE*/: goto loc_205C8CE;
                    case 33933522 /*0x205C8D2*/: goto loc_205C8D2;
                    case 33933578 /*0x205C90A*/: goto loc_205C90A;
                    case 33933580 /*0x205C90C*/: goto loc_205C90C;
                    case 33933604 /*0x205C924*/: goto loc_205C924;
                    case 33933608 /*0x205C928*/: goto loc_205C928;
                    case 33933612 /*0x205C92C*/: goto loc_205C92C;
                    case 33933614 /*0x205C92E*/: goto loc_205C92E;
                    case 33933636 /*0x205C944*/: goto loc_205C944;
                    case 33933644 /*0x205C94C*/: goto loc_205C94C;
                    case 33933650 /*0x205C952*/: goto loc_205C952;
                    default:
                        if ((__recomp_tmp_9 & ~1u) >= 0x205C81Au && (__recomp_tmp_9 & ~1u) < 0x205C97Cu)
                        {
                            // JumpError reports 0x205C840 as the place of the jump, together with
                            // the raw popped value including bit 0.
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_0205C818", 0x205C840, __recomp_tmp_9);
                        }

                        // R14 is read before IndirectJump runs, so TailJump receives the value R14
                        // had at the pop even if the jump target changes it. TailJump also gets
                        // the entry base.
                        var __recomp_return_local_45 = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, __recomp_tmp_9);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, __recomp_return_local_45, __recomp_assert_base_FUN_0205C818);
                        break;
                }
            }
            // This sets CPSR bit 5, the Thumb state bit, from bit 0 of the return address before
            // returning.
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((__recomp_tmp_9 & 1) << 5), (byte)0xFF);
            return;
        loc_205C842:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C840, 4, true);
            // FUN_020C9E24 is called with R0 = 11 and R1 = R5 − 1, with flags taken from the
            // subtract. For R5 = 5 the call gets R0 = 11 and R1 = 4.
            ctx.R0 = 11u;
            uint __recomp_tmp_10 = ctx.R5;
            uint __recomp_tmp_11 = 1u;
            uint __recomp_tmp_12 = __recomp_tmp_10 - __recomp_tmp_11;
            ctx.N = (int)__recomp_tmp_12 < 0;
            ctx.Z = (uint)__recomp_tmp_12 == (uint)0;
            ctx.C = __recomp_tmp_10 >= __recomp_tmp_11;
            ctx.V = ((__recomp_tmp_10 ^ __recomp_tmp_11) & (__recomp_tmp_10 ^ __recomp_tmp_12)) >> 31 != 0;
            ctx.R1 = __recomp_tmp_12;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20C9E24, true);
            ctx.R14 = 0x205C84Bu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x205C84Au);
            Funcs.FUN_020C9E24(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x205C84Au)) return;
        loc_205C84A:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C840, 2, true);
            // A nonzero result from FUN_020C9E24 skips ahead to 0x205C858. A zero result first
            // calls FUN_020C9E94 with R0 = 1, R1 = 11 and R2 = R5 − 1, then reaches the same
            // point.
            uint __recomp_tmp_13 = ctx.R0;
            ctx.Z = __recomp_tmp_13 == (uint)0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205C858, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C840, 5, true);
                ctx.R0 = 1u;
                ctx.R1 = 11u;
                uint __recomp_tmp_14 = ctx.R5;
                uint __recomp_tmp_15 = 1u;
                uint __recomp_tmp_16 = __recomp_tmp_14 - __recomp_tmp_15;
                ctx.N = (int)__recomp_tmp_16 < 0;
                ctx.Z = (uint)__recomp_tmp_16 == (uint)0;
                ctx.C = __recomp_tmp_14 >= __recomp_tmp_15;
                ctx.V = ((__recomp_tmp_14 ^ __recomp_tmp_15) & (__recomp_tmp_14 ^ __recomp_tmp_16)) >> 31 != 0;
                ctx.R2 = __recomp_tmp_16;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20C9E94, true);
                ctx.R14 = 0x205C859u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x205C858u);
                Funcs.FUN_020C9E94(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x205C858u)) return;
            }

        loc_205C858:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C840, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C860, 4, true);
            // Reads a word from a table of 16-byte entries at 0x20E65F0, indexed by R5 << 4, and
            // keeps it at [SP+8] for the later store to R4+40. For R5 = 3 the offset is 48, so the
            // word at 0x20E6620 is read.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x205C974u);
            ctx.R0 = 0x20E65F0u;
            ctx.R1 = ctx.R5 << 4;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R1);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + (uint)8, (uint)ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x205C970u);
            // Compares the word at 0x20FF90C + 24 with R5 by subtraction, setting only Z. A
            // different value goes to 0x205C886. An equal value refreshes only the word at R4+44
            // before the exit.
            ctx.R0 = 0x20FF90Cu;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + (uint)24);
            uint __recomp_tmp_17 = ctx.R0 - ctx.R5;
            ctx.Z = __recomp_tmp_17 == (uint)0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205C886, true);
                goto loc_205C886;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C860, 3, true);
            // Reloads the incoming R2 from [SP]. Zero goes to 0x205C870 to call FUN_020C9E24, and
            // nonzero goes to 0x205C880, where R0 becomes 0.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
            uint __recomp_tmp_18 = ctx.R0;
            uint __recomp_tmp_19 = 0u;
            uint __recomp_tmp_20 = __recomp_tmp_18 - __recomp_tmp_19;
            ctx.Z = __recomp_tmp_20 == (uint)0;
            ctx.C = __recomp_tmp_18 >= __recomp_tmp_19;
            ctx.V = ((__recomp_tmp_18 ^ __recomp_tmp_19) & (__recomp_tmp_18 ^ __recomp_tmp_20)) >> 31 != 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205C870, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C860, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205C880, true);
                goto loc_205C880;
            }

        loc_205C870:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C860, 4, true);
            // Calls FUN_020C9E24 with R0 = 11 and R1 = R5 − 1, the same arguments used at
            // 0x205C842.
            ctx.R0 = 11u;
            uint __recomp_tmp_21 = ctx.R5;
            uint __recomp_tmp_22 = 1u;
            uint __recomp_tmp_23 = __recomp_tmp_21 - __recomp_tmp_22;
            ctx.N = (int)__recomp_tmp_23 < 0;
            ctx.Z = (uint)__recomp_tmp_23 == (uint)0;
            ctx.C = __recomp_tmp_21 >= __recomp_tmp_22;
            ctx.V = ((__recomp_tmp_21 ^ __recomp_tmp_22) & (__recomp_tmp_21 ^ __recomp_tmp_23)) >> 31 != 0;
            ctx.R1 = __recomp_tmp_23;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20C9E24, true);
            ctx.R14 = 0x205C879u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x205C878u);
            Funcs.FUN_020C9E24(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x205C878u)) return;
        loc_205C878:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C860, 2, true);
            // Only a result of exactly 3 yields R0 = 1; any other result falls to 0x205C880 and R0
            // = 0. So on this path R4+44 gets 1 only when the incoming R2 was 0 and the call
            // returned 3.
            uint __recomp_tmp_24 = ctx.R0;
            uint __recomp_tmp_25 = 3u;
            uint __recomp_tmp_26 = __recomp_tmp_24 - __recomp_tmp_25;
            ctx.Z = __recomp_tmp_26 == (uint)0;
            ctx.C = __recomp_tmp_24 >= __recomp_tmp_25;
            ctx.V = ((__recomp_tmp_24 ^ __recomp_tmp_25) & (__recomp_tmp_24 ^ __recomp_tmp_26)) >> 31 != 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205C880, true);
                goto loc_205C880;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C860, 2, true);
            uint __recomp_tmp_27 = 1u;
            ctx.N = (int)__recomp_tmp_27 < 0;
            ctx.Z = (uint)__recomp_tmp_27 == (uint)0;
            ctx.R0 = __recomp_tmp_27;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205C882, true);
            goto loc_205C882;
        loc_205C880:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C880, 1, true);
            uint __recomp_tmp_28 = 0u;
            ctx.N = (int)__recomp_tmp_28 < 0;
            ctx.Z = (uint)__recomp_tmp_28 == (uint)0;
            ctx.R0 = __recomp_tmp_28;
        loc_205C882:;
            // Stores the 0 or 1 at R4+44 and goes to the exit at 0x205C94C, which writes R5 back
            // to 0x20FF90C + 24.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C880, 2, true);
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R4 + (uint)44), (uint)ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205C94C, true);
            goto loc_205C94C;
        loc_205C886:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C880, 2, true);
            // R5 == 31 takes the branch that follows, and any other value goes to the general path
            // at 0x205C8D2.
            uint __recomp_tmp_29 = ctx.R5 - (uint)31u;
            ctx.Z = __recomp_tmp_29 == (uint)0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205C8D2, true);
                goto loc_205C8D2;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C880, 4, true);
            // Calls FUN_0206A638 with R0 = R7 + R6, the pointer + 0x240, and R1 = 0. The add sets
            // C and V from real unsigned and signed overflow, as the guest add does.
            uint __recomp_tmp_30 = ctx.R7;
            uint __recomp_tmp_31 = ctx.R6;
            uint __recomp_tmp_32 = __recomp_tmp_30 + __recomp_tmp_31;
            ctx.C = __recomp_tmp_32 < __recomp_tmp_30;
            ctx.V = ((__recomp_tmp_30 ^ __recomp_tmp_32) & (__recomp_tmp_31 ^ __recomp_tmp_32)) >> 31 != 0;
            ctx.R0 = __recomp_tmp_32;
            uint __recomp_tmp_33 = 0u;
            ctx.N = (int)__recomp_tmp_33 < 0;
            ctx.Z = (uint)__recomp_tmp_33 == (uint)0;
            ctx.R1 = __recomp_tmp_33;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x206A638, true);
            ctx.R14 = 0x205C893u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x205C892u);
            Funcs.FUN_0206A638(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x205C892u)) return;
        loc_205C892:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C880, 5, true) + LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x205C978u);
            // Calls FUN_01FF9A60 with R0 = 0x20E4720, R1 = the pointer + 0x240 and R2 = 0x30 (48).
            // This call is charged a flat 2 cycles instead of a JumpCycles amount.
            ctx.R0 = 0x20E4720u;
            uint __recomp_tmp_34 = ctx.R7;
            uint __recomp_tmp_35 = ctx.R6;
            uint __recomp_tmp_36 = __recomp_tmp_34 + __recomp_tmp_35;
            ctx.C = __recomp_tmp_36 < __recomp_tmp_34;
            ctx.V = ((__recomp_tmp_34 ^ __recomp_tmp_36) & (__recomp_tmp_35 ^ __recomp_tmp_36)) >> 31 != 0;
            ctx.R1 = __recomp_tmp_36;
            uint __recomp_tmp_37 = 0x30u;
            ctx.N = (int)__recomp_tmp_37 < 0;
            ctx.Z = (uint)__recomp_tmp_37 == (uint)0;
            ctx.R2 = __recomp_tmp_37;
            NTRModern.ARM9.Scheduler.Cycles += 2;
            ctx.R14 = 0x205C89Du;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x205C89Cu);
            Funcs.FUN_01FF9A60(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x205C89Cu)) return;
        loc_205C89C:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C880, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C8A0, 3, true);
            // R0 = R7 + R6 is computed before R6 is overwritten with 1. FUN_0206A638 therefore
            // gets the pointer + 0x240 with R1 = 1, and R6 keeps 1 as the default for the store at
            // R4+44.
            uint __recomp_tmp_38 = ctx.R7;
            uint __recomp_tmp_39 = ctx.R6;
            uint __recomp_tmp_40 = __recomp_tmp_38 + __recomp_tmp_39;
            ctx.C = __recomp_tmp_40 < __recomp_tmp_38;
            ctx.V = ((__recomp_tmp_38 ^ __recomp_tmp_40) & (__recomp_tmp_39 ^ __recomp_tmp_40)) >> 31 != 0;
            ctx.R0 = __recomp_tmp_40;
            ctx.R1 = 1u;
            uint __recomp_tmp_41 = 1u;
            ctx.N = (int)__recomp_tmp_41 < 0;
            ctx.Z = (uint)__recomp_tmp_41 == (uint)0;
            ctx.R6 = __recomp_tmp_41;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x206A638, true);
            ctx.R14 = 0x205C8A7u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x205C8A6u);
            Funcs.FUN_0206A638(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x205C8A6u)) return;
        loc_205C8A6:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C8A0, 4, true);
            // Adding zero to R4 copies it into R0 and always clears C and V. FUN_0206A638 is then
            // called on the record at R4 with R1 = 0.
            uint __recomp_tmp_42 = ctx.R4;
            uint __recomp_tmp_43 = 0u;
            uint __recomp_tmp_44 = __recomp_tmp_42 + __recomp_tmp_43;
            ctx.C = __recomp_tmp_44 < __recomp_tmp_42;
            ctx.V = ((__recomp_tmp_42 ^ __recomp_tmp_44) & (__recomp_tmp_43 ^ __recomp_tmp_44)) >> 31 != 0;
            ctx.R0 = __recomp_tmp_44;
            uint __recomp_tmp_45 = 0u;
            ctx.N = (int)__recomp_tmp_45 < 0;
            ctx.Z = (uint)__recomp_tmp_45 == (uint)0;
            ctx.R1 = __recomp_tmp_45;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x206A638, true);
            ctx.R14 = 0x205C8AFu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x205C8AEu);
            Funcs.FUN_0206A638(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x205C8AEu)) return;
        loc_205C8AE:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C8A0, 5, true);
            // Calls FUN_0206BF14 with R0 = R4, R1 = 1 and R2 = 0x67 (103).
            uint __recomp_tmp_46 = ctx.R4;
            uint __recomp_tmp_47 = 0u;
            uint __recomp_tmp_48 = __recomp_tmp_46 + __recomp_tmp_47;
            ctx.C = __recomp_tmp_48 < __recomp_tmp_46;
            ctx.V = ((__recomp_tmp_46 ^ __recomp_tmp_48) & (__recomp_tmp_47 ^ __recomp_tmp_48)) >> 31 != 0;
            ctx.R0 = __recomp_tmp_48;
            ctx.R1 = 1u;
            uint __recomp_tmp_49 = 0x67u;
            ctx.N = (int)__recomp_tmp_49 < 0;
            ctx.Z = (uint)__recomp_tmp_49 == (uint)0;
            ctx.R2 = __recomp_tmp_49;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x206BF14, true);
            ctx.R14 = 0x205C8B9u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x205C8B8u);
            Funcs.FUN_0206BF14(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x205C8B8u)) return;
        loc_205C8B8:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C8A0, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C8C0, 6, true);
            // Fills the record: R4+20 = 8, R4+32 = R5, R4+36 = 8 − 9 = 0xFFFFFFFF, and R4+40 = the
            // table word kept at [SP+8].
            ctx.R0 = 8u;
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R4 + (uint)20), (uint)ctx.R0);
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R4 + (uint)32), (uint)ctx.R5);
            ctx.R0 = ctx.R0 - (uint)9u;
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R4 + (uint)36), (uint)ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + (uint)8u);
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R4 + (uint)40), (uint)ctx.R0);
            // A zero incoming R2 keeps R6 = 1, and a nonzero one sets R6 = 0. So for R5 == 31,
            // R4+44 becomes 1 exactly when R2 was 0, and the path then calls FUN_0206A638 at
            // 0x205C944 before the exit.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
            uint __recomp_tmp_50 = ctx.R0;
            ctx.Z = __recomp_tmp_50 == (uint)0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205C8CE, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C8C0, 1, true);
                ctx.R6 = 0u;
            }

        loc_205C8CE:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C8C0, 2, true);
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R4 + (uint)44), (uint)ctx.R6);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205C944, true);
            goto loc_205C944;
        loc_205C8D2:;
            // General path for R5 other than 0, 31 and the stored value. R6 is set to 0 and
            // FUN_0206A638 is called with R0 = R4 and R1 = 0.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C8C0, 5, true);
            uint __recomp_tmp_51 = ctx.R4;
            uint __recomp_tmp_52 = 0u;
            uint __recomp_tmp_53 = __recomp_tmp_51 + __recomp_tmp_52;
            ctx.C = __recomp_tmp_53 < __recomp_tmp_51;
            ctx.V = ((__recomp_tmp_51 ^ __recomp_tmp_53) & (__recomp_tmp_52 ^ __recomp_tmp_53)) >> 31 != 0;
            ctx.R0 = __recomp_tmp_53;
            ctx.R1 = 0u;
            uint __recomp_tmp_54 = 0u;
            ctx.N = (int)__recomp_tmp_54 < 0;
            ctx.Z = (uint)__recomp_tmp_54 == (uint)0;
            ctx.R6 = __recomp_tmp_54;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x206A638, true);
            ctx.R14 = 0x205C8DDu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x205C8DCu);
            Funcs.FUN_0206A638(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x205C8DCu)) return;
        loc_205C8DC:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C8C0, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C8E0, 6, true);
            // [SP+4] is primed with 1, the value later stored at R4+44 if the check after
            // FUN_020C9E24 passes. R7 is set to 0x67 together with R2, and FUN_0206BF14 is called
            // with R0 = R4, R1 = 1 and R2 = 0x67.
            ctx.R1 = 1u;
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + (uint)4), (uint)ctx.R1);
            uint __recomp_tmp_55 = ctx.R4;
            uint __recomp_tmp_56 = 0u;
            uint __recomp_tmp_57 = __recomp_tmp_55 + __recomp_tmp_56;
            ctx.C = __recomp_tmp_57 < __recomp_tmp_55;
            ctx.V = ((__recomp_tmp_55 ^ __recomp_tmp_57) & (__recomp_tmp_56 ^ __recomp_tmp_57)) >> 31 != 0;
            ctx.R0 = __recomp_tmp_57;
            ctx.R1 = 1u;
            ctx.R7 = 0x67u;
            uint __recomp_tmp_58 = 0x67u;
            ctx.N = (int)__recomp_tmp_58 < 0;
            ctx.Z = (uint)__recomp_tmp_58 == (uint)0;
            ctx.R2 = __recomp_tmp_58;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x206BF14, true);
            ctx.R14 = 0x205C8EDu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x205C8ECu);
            Funcs.FUN_0206BF14(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x205C8ECu)) return;
        loc_205C8EC:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C8E0, 8, true);
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R4 + (uint)32), (uint)ctx.R5);
            // R7 = 0x67 − 104 = 103 − 104 = 0xFFFFFFFF, so R4+36 gets the same all-ones value the
            // R5 == 31 path writes. R4+40 gets the table word from [SP+8]. From here on, R7 no
            // longer holds the pointer.
            ctx.R7 = ctx.R7 - (uint)104u;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + (uint)8u);
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R4 + (uint)36), (uint)ctx.R7);
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R4 + (uint)40), (uint)ctx.R0);
            // A nonzero incoming R2 jumps to 0x205C90C with R6 still 0. A zero R2 calls
            // FUN_020C9E24 with R0 = 11 and R1 = R5 − 1.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
            uint __recomp_tmp_59 = ctx.R0;
            ctx.Z = __recomp_tmp_59 == (uint)0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205C90C, true);
                goto loc_205C90C;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C8E0, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C900, 2, true);
            ctx.R0 = 11u;
            uint __recomp_tmp_60 = ctx.R5;
            uint __recomp_tmp_61 = 1u;
            uint __recomp_tmp_62 = __recomp_tmp_60 - __recomp_tmp_61;
            ctx.N = (int)__recomp_tmp_62 < 0;
            ctx.Z = (uint)__recomp_tmp_62 == (uint)0;
            ctx.C = __recomp_tmp_60 >= __recomp_tmp_61;
            ctx.V = ((__recomp_tmp_60 ^ __recomp_tmp_61) & (__recomp_tmp_60 ^ __recomp_tmp_62)) >> 31 != 0;
            ctx.R1 = __recomp_tmp_62;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20C9E24, true);
            ctx.R14 = 0x205C905u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x205C904u);
            Funcs.FUN_020C9E24(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x205C904u)) return;
        loc_205C904:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C900, 2, true);
            // If the result is 3, [SP+4] keeps its 1; otherwise R6 (0) is written over it. Either
            // way R6 is reloaded from [SP+4] at 0x205C90A, so R6 ends as 1 only when R2 was 0 and
            // the call returned 3.
            uint __recomp_tmp_63 = ctx.R0 - (uint)3u;
            ctx.Z = __recomp_tmp_63 == (uint)0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205C90A, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C900, 1, true);
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + (uint)4), (uint)ctx.R6);
            }

        loc_205C90A:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C900, 1, true);
            ctx.R6 = LibRecomp.ARM9.Loads.Word(ctx.R13 + (uint)4u);
        loc_205C90C:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C900, 4, true);
            // R0 = R4, with all four flags set from the add. The 0 or 1 in R6 is stored at R4+44,
            // and FUN_0206BF90 is called with R0 = R4. R0 as left by that call is the base used
            // for the stores at 0x205C92E.
            uint __recomp_tmp_64 = ctx.R4;
            uint __recomp_tmp_65 = 0u;
            uint __recomp_tmp_66 = __recomp_tmp_64 + __recomp_tmp_65;
            ctx.N = (int)__recomp_tmp_66 < 0;
            ctx.Z = (uint)__recomp_tmp_66 == (uint)0;
            ctx.C = __recomp_tmp_66 < __recomp_tmp_64;
            ctx.V = ((__recomp_tmp_64 ^ __recomp_tmp_66) & (__recomp_tmp_65 ^ __recomp_tmp_66)) >> 31 != 0;
            ctx.R0 = __recomp_tmp_66;
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R4 + (uint)44), (uint)ctx.R6);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x206BF90, true);
            ctx.R14 = 0x205C915u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x205C914u);
            Funcs.FUN_0206BF90(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x205C914u)) return;
        loc_205C914:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C900, 3, true);
            // Maps R5 into R1 before 30 is added: 27 becomes 24, 29 becomes 7 and 30 becomes 29,
            // while any other value stays as R5. Each compare sets only Z.
            ctx.R1 = ctx.R5;
            uint __recomp_tmp_67 = ctx.R5 - (uint)27u;
            ctx.Z = __recomp_tmp_67 == (uint)0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205C924, true);
                goto loc_205C924;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C900, 2, true);
            uint __recomp_tmp_68 = ctx.R5 - (uint)29u;
            ctx.Z = __recomp_tmp_68 == (uint)0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205C928, true);
                goto loc_205C928;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C900, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C920, 1, true);
            uint __recomp_tmp_69 = ctx.R5 - (uint)30u;
            ctx.Z = __recomp_tmp_69 == (uint)0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205C92C, true);
                goto loc_205C92C;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C920, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205C92E, true);
            goto loc_205C92E;
        loc_205C924:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C920, 2, true);
            ctx.R1 = 24u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205C92E, true);
            goto loc_205C92E;
        loc_205C928:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C920, 2, true);
            ctx.R1 = 7u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205C92E, true);
            goto loc_205C92E;
        loc_205C92C:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C920, 1, true);
            ctx.R1 = 29u;
        loc_205C92E:;
            // R2 = 134 << 2 = 536 (0x218). The word at R0+0x218 gets R1 + 30, R0+0x228 gets 44,
            // and R0+0x22C gets 44 − 45 = 0xFFFFFFFF. For R5 = 27, R1 = 24, so 54 is stored; for
            // R5 = 5, 35 is stored.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C920, 9, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C940, 2, true);
            ctx.R2 = 134u;
            ctx.R1 = ctx.R1 + (uint)30u;
            ctx.R2 = ctx.R2 << 2;
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R0 + ctx.R2), (uint)ctx.R1);
            ctx.R1 = ctx.R2;
            ctx.R3 = 44u;
            ctx.R1 = ctx.R1 + (uint)16u;
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R0 + ctx.R1), (uint)ctx.R3);
            ctx.R3 = ctx.R3 - (uint)45u;
            ctx.R2 = ctx.R2 + (uint)20u;
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R0 + ctx.R2), (uint)ctx.R3);
        loc_205C944:;
            // The R5 == 31 path and the general path both reach here, and FUN_0206A638 is called
            // with R0 = R4 and R1 = 1.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C940, 4, true);
            uint __recomp_tmp_70 = ctx.R4;
            uint __recomp_tmp_71 = 0u;
            uint __recomp_tmp_72 = __recomp_tmp_70 + __recomp_tmp_71;
            ctx.C = __recomp_tmp_72 < __recomp_tmp_70;
            ctx.V = ((__recomp_tmp_70 ^ __recomp_tmp_72) & (__recomp_tmp_71 ^ __recomp_tmp_72)) >> 31 != 0;
            ctx.R0 = __recomp_tmp_72;
            uint __recomp_tmp_73 = 1u;
            ctx.N = (int)__recomp_tmp_73 < 0;
            ctx.Z = (uint)__recomp_tmp_73 == (uint)0;
            ctx.R1 = __recomp_tmp_73;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x206A638, true);
            ctx.R14 = 0x205C94Du;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x205C94Cu);
            Funcs.FUN_0206A638(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x205C94Cu)) return;
        loc_205C94C:;
            // Exit for the nonzero-R0 paths. It writes R5 to 0x20FF90C + 24, so a later entry with
            // the same R1 finds it equal at 0x205C858 unless that word changes in between. The
            // frame is then popped as at the first exit.
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C940, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x205C970u);
            ctx.R0 = 0x20FF90Cu;
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R0 + (uint)24), (uint)ctx.R5);
            var __recomp_tmp_74 = ctx.R13;
            uint __recomp_tmp_75 = (uint)__recomp_tmp_74 + (uint)0u;
            uint __recomp_tmp_76 = __recomp_tmp_75;
            ctx.R1 = NTRModern.ARM9.Memory.Read32((uint)(__recomp_tmp_76 - (uint)0));
            ctx.R2 = NTRModern.ARM9.Memory.Read32((uint)(__recomp_tmp_76 - (uint)0 + 4));
            ctx.R3 = NTRModern.ARM9.Memory.Read32((uint)(__recomp_tmp_76 - (uint)0 + 8));
            ctx.R4 = NTRModern.ARM9.Memory.Read32((uint)(__recomp_tmp_76 - (uint)0 + 12));
            ctx.R5 = NTRModern.ARM9.Memory.Read32((uint)(__recomp_tmp_76 - (uint)0 + 16));
            ctx.R6 = NTRModern.ARM9.Memory.Read32((uint)(__recomp_tmp_76 - (uint)0 + 20));
            ctx.R7 = NTRModern.ARM9.Memory.Read32((uint)(__recomp_tmp_76 - (uint)0 + 24));
            uint __recomp_tmp_77 = NTRModern.ARM9.Memory.Read32((uint)(__recomp_tmp_76 - (uint)0 + 28));
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__recomp_tmp_76 - 0u, 8, false);
            ctx.R13 = __recomp_tmp_74 + 32u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__recomp_tmp_77, (__recomp_tmp_77 & 1) != 0);
            // Same return handling as the first exit; only the address reported by JumpError,
            // 0x205C950, differs.
            if ((__recomp_tmp_77 & ~1u) != __recomp_assert_base_FUN_0205C818)
            {
                switch (__recomp_tmp_77 & ~1u)
                {
                    case 33933360 /*0x205C830*/: goto loc_205C830;
                    case 33933378 /*0x205C842*/: goto loc_205C842;
                    case 33933400 /*0x205C858*/: goto loc_205C858;
                    case 33933424 /*0x205C870*/: goto loc_205C870;
                    case 33933440 /*0x205C880*/: goto loc_205C880;
                    case 33933442 /*0x205C882*/: goto loc_205C882;
                    case 33933446 /*0x205C886*/: goto loc_205C886;
                    case 33933518 /*0x205C8CE*/: goto loc_205C8CE;
                    case 33933522 /*0x205C8D2*/: goto loc_205C8D2;
                    case 33933578 /*0x205C90A*/: goto loc_205C90A;
                    case 33933580 /*0x205C90C*/: goto loc_205C90C;
                    case 33933604 /*0x205C924*/: goto loc_205C924;
                    case 33933608 /*0x205C928*/: goto loc_205C928;
                    case 33933612 /*0x205C92C*/: goto loc_205C92C;
                    case 33933614 /*0x205C92E*/: goto loc_205C92E;
                    case 33933636 /*0x205C944*/: goto loc_205C944;
                    case 33933644 /*0x205C94C*/: goto loc_205C94C;
                    case 33933650 /*0x205C952*/: goto loc_205C952;
                    default:
                        if ((__recomp_tmp_77 & ~1u) >= 0x205C81Au && (__recomp_tmp_77 & ~1u) < 0x205C97Cu)
                        {
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_0205C818", 0x205C950, __recomp_tmp_77);
                        }

                        var __recomp_return_local_96 = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, __recomp_tmp_77);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, __recomp_return_local_96, __recomp_assert_base_FUN_0205C818);
                        break;
                }
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((__recomp_tmp_77 & 1) << 5), (byte)0xFF);
            return;
        loc_205C952:;
            // Reset path for a zero R0. R0 = R4 and R1 = 0 are passed to FUN_0206A638, and R4
            // itself is set to 0 so that R4 − 1 gives 0xFFFFFFFF at 0x205C964.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C940, 5, true);
            uint __recomp_tmp_78 = ctx.R4;
            uint __recomp_tmp_79 = 0u;
            uint __recomp_tmp_80 = __recomp_tmp_78 + __recomp_tmp_79;
            ctx.C = __recomp_tmp_80 < __recomp_tmp_78;
            ctx.V = ((__recomp_tmp_78 ^ __recomp_tmp_80) & (__recomp_tmp_79 ^ __recomp_tmp_80)) >> 31 != 0;
            ctx.R0 = __recomp_tmp_80;
            ctx.R1 = 0u;
            uint __recomp_tmp_81 = 0u;
            ctx.N = (int)__recomp_tmp_81 < 0;
            ctx.Z = (uint)__recomp_tmp_81 == (uint)0;
            ctx.R4 = __recomp_tmp_81;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x206A638, true);
            ctx.R14 = 0x205C95Du;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x205C95Cu);
            Funcs.FUN_0206A638(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x205C95Cu)) return;
        loc_205C95C:;
            // Calls FUN_0206A638 with R0 = R7 + R6, the pointer + 0x240 computed at entry, and R1
            // = 0.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C940, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C960, 2, true);
            uint __recomp_tmp_82 = ctx.R7;
            uint __recomp_tmp_83 = ctx.R6;
            uint __recomp_tmp_84 = __recomp_tmp_82 + __recomp_tmp_83;
            ctx.C = __recomp_tmp_84 < __recomp_tmp_82;
            ctx.V = ((__recomp_tmp_82 ^ __recomp_tmp_84) & (__recomp_tmp_83 ^ __recomp_tmp_84)) >> 31 != 0;
            ctx.R0 = __recomp_tmp_84;
            uint __recomp_tmp_85 = 0u;
            ctx.N = (int)__recomp_tmp_85 < 0;
            ctx.Z = (uint)__recomp_tmp_85 == (uint)0;
            ctx.R1 = __recomp_tmp_85;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x206A638, true);
            ctx.R14 = 0x205C965u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x205C964u);
            Funcs.FUN_0206A638(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x205C964u)) return;
        loc_205C964:;
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x205C960, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x205C970u);
            ctx.R0 = 0x20FF90Cu;
            // Stores R4 − 1 at 0x20FF90C + 24. With R4 still 0 from 0x205C952, this is 0xFFFFFFFF,
            // the value the R5 == 0 exit also writes. The subtract 0 − 1 sets N and clears Z, C
            // and V.
            uint __recomp_tmp_86 = ctx.R4;
            uint __recomp_tmp_87 = 1u;
            uint __recomp_tmp_88 = __recomp_tmp_86 - __recomp_tmp_87;
            ctx.N = (int)__recomp_tmp_88 < 0;
            ctx.Z = (uint)__recomp_tmp_88 == (uint)0;
            ctx.C = __recomp_tmp_86 >= __recomp_tmp_87;
            ctx.V = ((__recomp_tmp_86 ^ __recomp_tmp_87) & (__recomp_tmp_86 ^ __recomp_tmp_88)) >> 31 != 0;
            ctx.R1 = __recomp_tmp_88;
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R0 + (uint)24), (uint)ctx.R1);
            // Pops the frame and returns as at the other two exits, with JumpError here reporting
            // 0x205C96A.
            var __recomp_tmp_89 = ctx.R13;
            uint __recomp_tmp_90 = (uint)__recomp_tmp_89 + (uint)0u;
            uint __recomp_tmp_91 = __recomp_tmp_90;
            ctx.R1 = NTRModern.ARM9.Memory.Read32((uint)(__recomp_tmp_91 - (uint)0));
            ctx.R2 = NTRModern.ARM9.Memory.Read32((uint)(__recomp_tmp_91 - (uint)0 + 4));
            ctx.R3 = NTRModern.ARM9.Memory.Read32((uint)(__recomp_tmp_91 - (uint)0 + 8));
            ctx.R4 = NTRModern.ARM9.Memory.Read32((uint)(__recomp_tmp_91 - (uint)0 + 12));
            ctx.R5 = NTRModern.ARM9.Memory.Read32((uint)(__recomp_tmp_91 - (uint)0 + 16));
            ctx.R6 = NTRModern.ARM9.Memory.Read32((uint)(__recomp_tmp_91 - (uint)0 + 20));
            ctx.R7 = NTRModern.ARM9.Memory.Read32((uint)(__recomp_tmp_91 - (uint)0 + 24));
            uint __recomp_tmp_92 = NTRModern.ARM9.Memory.Read32((uint)(__recomp_tmp_91 - (uint)0 + 28));
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__recomp_tmp_91 - 0u, 8, false);
            ctx.R13 = __recomp_tmp_89 + 32u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__recomp_tmp_92, (__recomp_tmp_92 & 1) != 0);
            if ((__recomp_tmp_92 & ~1u) != __recomp_assert_base_FUN_0205C818)
            {
                switch (__recomp_tmp_92 & ~1u)
                {
                    case 33933360 /*0x205C830*/: goto loc_205C830;
                    case 33933378 /*0x205C842*/: goto loc_205C842;
                    case 33933400 /*0x205C858*/: goto loc_205C858;
                    case 33933424 /*0x205C870*/: goto loc_205C870;
                    case 33933440 /*0x205C880*/: goto loc_205C880;
                    case 33933442 /*0x205C882*/: goto loc_205C882;
                    case 33933446 /*0x205C886*/: goto loc_205C886;
                    case 33933518 /*0x205C8CE*/: goto loc_205C8CE;
                    case 33933522 /*0x205C8D2*/: goto loc_205C8D2;
                    case 33933578 /*0x205C90A*/: goto loc_205C90A;
                    case 33933580 /*0x205C90C*/: goto loc_205C90C;
                    case 33933604 /*0x205C924*/: goto loc_205C924;
                    case 33933608 /*0x205C928*/: goto loc_205C928;
                    case 33933612 /*0x205C92C*/: goto loc_205C92C;
                    case 33933614 /*0x205C92E*/: goto loc_205C92E;
                    case 33933636 /*0x205C944*/: goto loc_205C944;
                    case 33933644 /*0x205C94C*/: goto loc_205C94C;
                    case 33933650 /*0x205C952*/: goto loc_205C952;
                    default:
                        if ((__recomp_tmp_92 & ~1u) >= 0x205C81Au && (__recomp_tmp_92 & ~1u) < 0x205C97Cu)
                        {
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_0205C818", 0x205C96A, __recomp_tmp_92);
                        }

                        var __recomp_return_local_111 = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, __recomp_tmp_92);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, __recomp_return_local_111, __recomp_assert_base_FUN_0205C818);
                        break;
                }
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((__recomp_tmp_92 & 1) << 5), (byte)0xFF);
        }
    }
}
