/*
 * Runs a guest ARM routine on the registers in ctx. It clears several word fields of the structure
 * whose address arrives in R0, then chains calls to FUN_02006CEC, FUN_02006C5C, FUN_02006D5C,
 * FUN_02006D8C and FUN_02020480, choosing each path by whether R0 comes back zero. The incoming R1
 * and R2 survive those calls in R6 and R7, and the incoming R3 stays in the stack slot at R13
 * until it becomes the third argument of FUN_02020480. Each call site is bracketed by
 * PushActiveCall/PopActiveCall and followed by a labeled resume point, so after an unwind the
 * entry check can jump straight back past that call. Both normal exits pop the saved registers and
 * either return to the caller or dispatch the popped address.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020203EC(RecompContext ctx)
        {
            // NoteEntry runs before the resume check, so both fresh calls and resumes record
            // entry.
            Recomp.NoteEntry(33686508u);
            // ra is the caller's return address with the Thumb bit cleared; both exits compare the
            // popped return address against it to tell a plain return from a jump elsewhere.
            uint ra = ctx.R14 & ~1u;
            // On a resume, the first matching TakePendingResume picks the label to continue from
            // and skips the prologue, so the pushed frame and the registers in ctx must still hold
            // what they held when the function was left.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33686568u)) goto _004;
                if (Recomp.TakePendingResume(33686580u)) goto bl_020205D8;
                if (Recomp.TakePendingResume(33686594u)) goto bl_02020620;
                if (Recomp.TakePendingResume(33686600u)) goto ldr_02020684;
                if (Recomp.TakePendingResume(33686622u)) goto bl_020205C8;
                if (Recomp.TakePendingResume(33686626u)) goto bl_02020460;
                if (Recomp.TakePendingResume(33686640u)) goto bl_02020484;
                if (Recomp.TakePendingResume(33686648u)) goto bl_02020470;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33686496u, 10, true) + CPUTiming.FetchCycles(33686528u, 16, true) + CPUTiming.FetchCycles(33686560u, 4, true);
            Recomp.NoteBlock(ctx, 33686508u);
            // Pending scheduler events are serviced only here at entry, not between the later
            // calls.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33686508u);
            uint r13_20 = ctx.R13;
            // Pushes R3–R7 and R14 as six words below the old R13, lowest register at the lowest
            // address; both pop sequences read the same layout, so the order and the 24-byte size
            // must stay in step with them.
            uint addr = r13_20 - 24u;
            Memory.Write32(addr, ctx.R3);
            Memory.Write32(addr + 4, ctx.R4);
            Memory.Write32(addr + 8, ctx.R5);
            Memory.Write32(addr + 12, ctx.R6);
            Memory.Write32(addr + 16, ctx.R7);
            Memory.Write32(addr + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, true);
            ctx.R13 = r13_20 - 24u;
            // From here on, R5 holds the structure base, and R4 = 0 is the value stored into the
            // words at offsets 152, 144, 148, 156, 132, 136 and 140.
            ctx.R5 = ctx.R0;
            ctx.R4 = 0u;
            ctx.R0 = ctx.R0 + 152u;
            Memory.Write32(ctx.R0, ctx.R4);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 144u;
            Memory.Write32(ctx.R0, ctx.R4);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 148u;
            Memory.Write32(ctx.R0, ctx.R4);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 156u;
            Memory.Write32(ctx.R0, ctx.R4);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 132u;
            Memory.Write32(ctx.R0, ctx.R4);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 136u;
            Memory.Write32(ctx.R0, ctx.R4);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 140u;
            Memory.Write32(ctx.R0, ctx.R4);
            ctx.R0 = ctx.R5;
            // R0 = base + 124 is the first argument for FUN_02006CEC.
            ctx.R0 = ctx.R0 + 124u;
            ctx.R6 = ctx.R1;
            // Adding zero copies R2 into R7 while setting flags as a flag-setting move would: C
            // and V come out false, and N and Z follow the value, so R2 = 2147483648 gives N true
            // and Z false.
            uint cv9_b_15 = ctx.R2;
            uint cv9_a_11 = 0u;
            uint cv9_r_7 = cv9_b_15 + cv9_a_11;
            ctx.N = (int)cv9_r_7 < 0;
            ctx.Z = cv9_r_7 == 0u;
            ctx.C = cv9_r_7 < cv9_b_15;
            ctx.V = (int)((cv9_b_15 ^ cv9_r_7) & (cv9_a_11 ^ cv9_r_7)) < 0;
            ctx.R7 = cv9_r_7;
            // The word at R13 is the pushed R3 slot; it is read back into R2 just before
            // FUN_02020480.
            Memory.Write32(ctx.R13, ctx.R3);
            Scheduler.Cycles += CPUTiming.JumpCycles(33582316u, true);
            // R14 gets the call-site address plus one; the set low bit is the Thumb flag the
            // callee returns with, and the even address is the resume point registered for
            // unwinding.
            ctx.R14 = 33686569u;
            Recomp.PushActiveCall(33686568u);
            Funcs.FUN_02006CEC(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind that TryResumeAt cannot resolve here, the function
            // returns at once and leaves its frame on the stack for a later resume through the
            // entry check.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33686568u))
            {
                return;
            }
        _004:
            Scheduler.Cycles += CPUTiming.FetchCycles(33686560u, 2, true);
            uint cv10_a_15 = ctx.R0;
            ctx.Z = cv10_a_15 == 0u;
            // A zero result from FUN_02006CEC skips the FUN_02006C5C/FUN_02006D5C sequence and
            // goes to the path that sets the fields at 124 and 128 directly.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33686600u, true);
                goto ldr_02020684;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33686560u, 4, true);
            // R0 = base + 52 is passed to FUN_02006C5C; FUN_02006D5C and FUN_02006D8C receive the
            // same base + 52.
            ctx.R0 = ctx.R5;
            uint cv11_a_8 = ctx.R0;
            uint cv11_b_20 = 52u;
            uint cv11_r_15 = cv11_a_8 + cv11_b_20;
            ctx.N = (int)cv11_r_15 < 0;
            ctx.Z = cv11_r_15 == 0u;
            ctx.C = cv11_r_15 < cv11_a_8;
            ctx.V = (int)((cv11_a_8 ^ cv11_r_15) & (cv11_b_20 ^ cv11_r_15)) < 0;
            ctx.R0 = cv11_r_15;
            Scheduler.Cycles += CPUTiming.JumpCycles(33582172u, true);
            ctx.R14 = 33686581u;
            Recomp.PushActiveCall(33686580u);
            Funcs.FUN_02006C5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33686580u))
            {
                return;
            }
        bl_020205D8:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33686560u, 6, true) + CPUTiming.FetchCycles(33686592u, 1, true);
            ctx.R3 = ctx.R5;
            ctx.R3 = ctx.R3 + 124u;
            ctx.R0 = ctx.R5;
            // Two-word load with writeback: R1 = word at base + 124, R2 = word at base + 128, and
            // R3 ends at base + 132.
            uint ldm_addr_2536 = ctx.R3;
            ctx.R1 = Memory.Read32(ldm_addr_2536);
            ctx.R2 = Memory.Read32(ldm_addr_2536 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ldm_addr_2536, 2, false);
            ctx.R3 = ldm_addr_2536 + 8;
            uint cv12_a_17 = ctx.R0;
            uint cv12_b_14 = 52u;
            uint cv12_r_11 = cv12_a_17 + cv12_b_14;
            ctx.N = (int)cv12_r_11 < 0;
            ctx.Z = cv12_r_11 == 0u;
            ctx.C = cv12_r_11 < cv12_a_17;
            ctx.V = (int)((cv12_a_17 ^ cv12_r_11) & (cv12_b_14 ^ cv12_r_11)) < 0;
            ctx.R0 = cv12_r_11;
            Scheduler.Cycles += CPUTiming.JumpCycles(33582428u, true);
            ctx.R14 = 33686595u;
            Recomp.PushActiveCall(33686594u);
            Funcs.FUN_02006D5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33686594u))
            {
                return;
            }
        bl_02020620:
            Scheduler.Cycles += CPUTiming.FetchCycles(33686592u, 2, true);
            uint cv13_a_19 = ctx.R0;
            uint cv13_b_17 = 0u;
            uint cv13_r_15 = cv13_a_19 - cv13_b_17;
            ctx.N = (int)cv13_r_15 < 0;
            ctx.Z = cv13_r_15 == 0u;
            ctx.C = cv13_a_19 >= cv13_b_17;
            ctx.V = (int)((cv13_a_19 ^ cv13_b_17) & (cv13_a_19 ^ cv13_r_15)) < 0;
            // A nonzero result from FUN_02006D5C continues at bl_02020460; zero pops the frame and
            // returns.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33686626u, true);
                goto bl_02020460;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33686592u, 1, true);
            uint ldm_addr_3440 = ctx.R13;
            ctx.R3 = Memory.Read32(ldm_addr_3440);
            ctx.R4 = Memory.Read32(ldm_addr_3440 + 4);
            ctx.R5 = Memory.Read32(ldm_addr_3440 + 8);
            ctx.R6 = Memory.Read32(ldm_addr_3440 + 12);
            ctx.R7 = Memory.Read32(ldm_addr_3440 + 16);
            uint ldm_val_5_3536 = Memory.Read32(ldm_addr_3440 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ldm_addr_3440, 6, false);
            ctx.R13 = ldm_addr_3440 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(ldm_val_5_3536, (ldm_val_5_3536 & 1) != 0);
            // A popped address equal to ra is a plain return. Any other target is matched against
            // three labels in this function before falling back to an indirect jump.
            if ((ldm_val_5_3536 & ~1u) != ra)
            {
                switch (ldm_val_5_3536 & ~1u)
                {
                case 33686600: goto ldr_02020684;
                case 33686626: goto bl_02020460;
                case 33686648: goto bl_02020470;
                default:
                    // Unsigned wraparound turns this into a single range test. Targets from
                    // 33686510 to 33686655 that match none of the cases above throw. A lower
                    // target such as 33686500 wraps to 4294967286, fails the test and goes to
                    // IndirectJump, then TailJump toward ra.
                    if ((ldm_val_5_3536 & ~1u) - 33686510 < 146) throw Recomp.JumpError("FUN_020203EC", 33686598, ldm_val_5_3536);
                    uint ret_3456 = ctx.R14;
                    Recomp.IndirectJump(ctx, ldm_val_5_3536);
                    Recomp.TailJump(ctx, ret_3456, ra);
                    break;
                }
            }
            // Sets CPSR bit 5, the Thumb state, from the low bit of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ldm_val_5_3536 & 1u) << 5), 0xFF);
            return;
        ldr_02020684:
            Scheduler.Cycles += CPUTiming.FetchCycles(33686592u, 11, true);
            ctx.R0 = ctx.R5;
            // When reached from the zero branch, R4 is still 0, so this stores 4294967295 at base
            // + 128 and 0 at base + 124. When reached by a popped address or a resume, R4 holds
            // whatever value was restored or left there.
            uint r_addr_2716 = ctx.R4 - 1;
            ctx.R0 = ctx.R0 + 128u;
            Memory.Write32(ctx.R0, r_addr_2716);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 52u;
            // Arguments for FUN_02006D8C: R0 = base + 52, R1 = the incoming R1 kept in R6, R2 = 1.
            uint cv14_b_21 = ctx.R6;
            uint cv14_a_18 = 0u;
            uint cv14_r_20 = cv14_b_21 + cv14_a_18;
            ctx.C = cv14_r_20 < cv14_b_21;
            ctx.V = (int)((cv14_b_21 ^ cv14_r_20) & (cv14_a_18 ^ cv14_r_20)) < 0;
            ctx.R1 = cv14_r_20;
            uint r_val_2808 = 1u;
            ctx.N = (int)r_val_2808 < 0;
            ctx.Z = r_val_2808 == 0u;
            ctx.R2 = r_val_2808;
            Memory.Write32(ctx.R5 + 124u, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(33582476u, true);
            ctx.R14 = 33686623u;
            Recomp.PushActiveCall(33686622u);
            Funcs.FUN_02006D8C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33686622u))
            {
                return;
            }
        bl_020205C8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33686592u, 1, true) + CPUTiming.FetchCycles(33686624u, 1, true);
            uint cv15_a_20 = ctx.R0;
            uint cv15_b_25 = 0u;
            uint cv15_r_25 = cv15_a_20 - cv15_b_25;
            ctx.N = (int)cv15_r_25 < 0;
            ctx.Z = cv15_r_25 == 0u;
            ctx.C = cv15_a_20 >= cv15_b_25;
            ctx.V = (int)((cv15_a_20 ^ cv15_b_25) & (cv15_a_20 ^ cv15_r_25)) < 0;
            // Zero from FUN_02006D8C returns without touching base + 48. Nonzero falls through to
            // bl_02020460, which a nonzero result from FUN_02006D5C also reaches.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33686648u, true);
                goto bl_02020470;
            }
        bl_02020460:
            Scheduler.Cycles += CPUTiming.FetchCycles(33686624u, 7, true);
            // Sets the word at base + 48 to 1, then calls FUN_02020480 with R0 = base, R1 = the
            // incoming R2 from R7, and R2 = the incoming R3 from the stack slot.
            ctx.R0 = 1;
            Memory.Write32(ctx.R5 + 48u, ctx.R0);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13);
            ctx.R0 = ctx.R5;
            uint cv16_b_27 = ctx.R7;
            uint cv16_a_22 = 0u;
            uint cv16_r_30 = cv16_b_27 + cv16_a_22;
            ctx.N = (int)cv16_r_30 < 0;
            ctx.Z = cv16_r_30 == 0u;
            ctx.C = cv16_r_30 < cv16_b_27;
            ctx.V = (int)((cv16_b_27 ^ cv16_r_30) & (cv16_a_22 ^ cv16_r_30)) < 0;
            ctx.R1 = cv16_r_30;
            Scheduler.Cycles += CPUTiming.JumpCycles(33686656u, true);
            ctx.R14 = 33686641u;
            Recomp.PushActiveCall(33686640u);
            Funcs.FUN_02020480(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33686640u))
            {
                return;
            }
        bl_02020484:
            Scheduler.Cycles += CPUTiming.FetchCycles(33686624u, 2, true);
            uint cv17_a_24 = ctx.R0;
            uint cv17_b_33 = 0u;
            uint cv17_r_35 = cv17_a_24 - cv17_b_33;
            ctx.N = (int)cv17_r_35 < 0;
            ctx.Z = cv17_r_35 == 0u;
            ctx.C = cv17_a_24 >= cv17_b_33;
            ctx.V = (int)((cv17_a_24 ^ cv17_b_33) & (cv17_a_24 ^ cv17_r_35)) < 0;
            // The base address in R5 is stored to the word at the fixed address 34732620 only when
            // FUN_02020480 returns nonzero; zero returns without that store.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33686648u, true);
                goto bl_02020470;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33686624u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33686652u);
            ctx.R0 = 34732620;
            Memory.Write32(ctx.R0, ctx.R5);
        // Shared exit. It pops R3–R7 and the saved R14, releases the 24-byte frame and dispatches
        // the popped address the same way as the earlier exit.
        bl_02020470:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33686624u, 1, true);
            uint ldm_addr_68 = ctx.R13;
            ctx.R3 = Memory.Read32(ldm_addr_68);
            ctx.R4 = Memory.Read32(ldm_addr_68 + 4);
            ctx.R5 = Memory.Read32(ldm_addr_68 + 8);
            ctx.R6 = Memory.Read32(ldm_addr_68 + 12);
            ctx.R7 = Memory.Read32(ldm_addr_68 + 16);
            uint ldm_val_5_164 = Memory.Read32(ldm_addr_68 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ldm_addr_68, 6, false);
            ctx.R13 = ldm_addr_68 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(ldm_val_5_164, (ldm_val_5_164 & 1) != 0);
            if ((ldm_val_5_164 & ~1u) == ra) goto _043;
            switch (ldm_val_5_164 & ~1u)
            {
            case 33686600: goto ldr_02020684;
            case 33686626: goto bl_02020460;
            case 33686648: goto bl_02020470;
            default:
                if ((ldm_val_5_164 & ~1u) - 33686510 < 146) throw Recomp.JumpError("FUN_020203EC", 33686648, ldm_val_5_164);
                uint ret_172 = ctx.R14;
                Recomp.IndirectJump(ctx, ldm_val_5_164);
                Recomp.TailJump(ctx, ret_172, ra);
                break;
            }
        // Reached both by a plain return and after the default dispatch's TailJump.
        _043:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ldm_val_5_164 & 1u) << 5), 0xFF);
        }
    }
}
