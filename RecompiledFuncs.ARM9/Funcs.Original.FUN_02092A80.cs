/*
 * Runs the Thumb routine at guest address 0x02092A80 as C# against the ARM9 register context, and
 * charges the scheduler for each group of instructions, literal read and branch. It saves r3–r7
 * and the return address, makes a few setup calls, and keeps the structure at 0x021A5C98 in R4. It
 * then loops. Each pass reads the state word at offset 40 and dispatches through a ten-target jump
 * table to a handler. Every handler then joins shared tail code at L48 and L50. R5 is the loop
 * flag: it starts at 1 and is cleared only at L47, which ends every pass that goes through L35.
 * Each call is bracketed by active-call bookkeeping, so an unwind can later re-enter at a return
 * site through the resume table at entry.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes all inputs and outputs through ctx. R13 is the stack pointer, R14 is the caller's
        /// return address, and R4–R7 are used as working registers that are saved on entry and
        /// restored on exit.
        /// </summary>
        public static void FUN_02092A80(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0209_2A80u);
            // The entry return address with the Thumb bit cleared. The epilogue compares the
            // popped return address against it to tell an ordinary return from a return address
            // that was changed on the stack while the routine ran.
            uint __lr = ctx.R14 & ~1u;
            // On re-entry after an unwind, each return site and branch target of this routine is
            // offered to TakePendingResume in turn. The first one it accepts jumps straight to its
            // label and skips the prologue, because the saved registers are still on the stack
            // from the earlier entry. If none is accepted, execution falls through to a normal
            // entry.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0209_2A86u)) goto L0;
                if (Recomp.TakePendingResume(0x0209_2A9Au)) goto L1;
                if (Recomp.TakePendingResume(0x0209_2A9Eu)) goto L2;
                if (Recomp.TakePendingResume(0x0209_2AA0u)) goto L3;
                if (Recomp.TakePendingResume(0x0209_2AA8u)) goto L4;
                if (Recomp.TakePendingResume(0x0209_2AC8u)) goto L5;
                if (Recomp.TakePendingResume(0x0209_2AD6u)) goto L6;
                if (Recomp.TakePendingResume(0x0209_2ADAu)) goto L7;
                if (Recomp.TakePendingResume(0x0209_2AE2u)) goto L8;
                if (Recomp.TakePendingResume(0x0209_2AE6u)) goto L9;
                if (Recomp.TakePendingResume(0x0209_2AF6u)) goto L10;
                if (Recomp.TakePendingResume(0x0209_2AFCu)) goto L11;
                if (Recomp.TakePendingResume(0x0209_2B00u)) goto L12;
                if (Recomp.TakePendingResume(0x0209_2B0Au)) goto L13;
                if (Recomp.TakePendingResume(0x0209_2B0Cu)) goto L14;
                if (Recomp.TakePendingResume(0x0209_2B10u)) goto L15;
                if (Recomp.TakePendingResume(0x0209_2B12u)) goto L16;
                if (Recomp.TakePendingResume(0x0209_2B1Eu)) goto L17;
                if (Recomp.TakePendingResume(0x0209_2B22u)) goto L18;
                if (Recomp.TakePendingResume(0x0209_2B24u)) goto L19;
                if (Recomp.TakePendingResume(0x0209_2B28u)) goto L20;
                if (Recomp.TakePendingResume(0x0209_2B2Cu)) goto L21;
                if (Recomp.TakePendingResume(0x0209_2B2Eu)) goto L22;
                if (Recomp.TakePendingResume(0x0209_2B32u)) goto L23;
                if (Recomp.TakePendingResume(0x0209_2B34u)) goto L24;
                if (Recomp.TakePendingResume(0x0209_2B38u)) goto L25;
                if (Recomp.TakePendingResume(0x0209_2B3Au)) goto L26;
                if (Recomp.TakePendingResume(0x0209_2B3Eu)) goto L27;
                if (Recomp.TakePendingResume(0x0209_2B40u)) goto L28;
                if (Recomp.TakePendingResume(0x0209_2B44u)) goto L29;
                if (Recomp.TakePendingResume(0x0209_2B4Cu)) goto L30;
                if (Recomp.TakePendingResume(0x0209_2B58u)) goto L31;
                if (Recomp.TakePendingResume(0x0209_2B5Cu)) goto L32;
                if (Recomp.TakePendingResume(0x0209_2B60u)) goto L33;
                if (Recomp.TakePendingResume(0x0209_2B66u)) goto L34;
                if (Recomp.TakePendingResume(0x0209_2B70u)) goto L35;
                if (Recomp.TakePendingResume(0x0209_2B7Au)) goto L36;
                if (Recomp.TakePendingResume(0x0209_2B7Eu)) goto L37;
                if (Recomp.TakePendingResume(0x0209_2B82u)) goto L38;
                if (Recomp.TakePendingResume(0x0209_2B86u)) goto L39;
                if (Recomp.TakePendingResume(0x0209_2B8Au)) goto L40;
                if (Recomp.TakePendingResume(0x0209_2BBAu)) goto L41;
                if (Recomp.TakePendingResume(0x0209_2BC2u)) goto L42;
                if (Recomp.TakePendingResume(0x0209_2BCCu)) goto L43;
                if (Recomp.TakePendingResume(0x0209_2BE0u)) goto L44;
                if (Recomp.TakePendingResume(0x0209_2BE8u)) goto L45;
                if (Recomp.TakePendingResume(0x0209_2C02u)) goto L46;
                if (Recomp.TakePendingResume(0x0209_2C0Au)) goto L47;
                if (Recomp.TakePendingResume(0x0209_2C0Cu)) goto L48;
                if (Recomp.TakePendingResume(0x0209_2C18u)) goto L49;
                if (Recomp.TakePendingResume(0x0209_2C1Cu)) goto L50;
                if (Recomp.TakePendingResume(0x0209_2C20u)) goto L51;
                if (Recomp.TakePendingResume(0x0209_2C26u)) goto L52;
                if (Recomp.TakePendingResume(0x0209_2C2Au)) goto L53;
                if (Recomp.TakePendingResume(0x0209_2C2Eu)) goto L54;
            }
            // Charges fetch cycles for the instructions of this block, records the block, and runs
            // scheduler events once the cycle count reaches the next event time. Later blocks
            // repeat this pattern at their own addresses.
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2A80u), 3, thumb: true);
            Recomp.NoteBlock(ctx, 0x0209_2A80u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0209_2A80u);
        // r13 = r13 - 24
        // {r3, r4, r5, r6, r7, r14}
            ctx.R13 = ctx.R13 - 0x18u;
            // Stack layout after the push: [sp]=R3, [sp+4]=R4, [sp+8]=R5, [sp+12]=R6, [sp+16]=R7,
            // [sp+20]=R14. The epilogue reads back exactly these offsets, so both sides must
            // change together.
            Memory.Write32(ctx.R13, ctx.R3); Memory.Write32(ctx.R13 + 4, ctx.R4); Memory.Write32(ctx.R13 + 8, ctx.R5); Memory.Write32(ctx.R13 + 12, ctx.R6); Memory.Write32(ctx.R13 + 16, ctx.R7); Memory.Write32(ctx.R13 + 20, ctx.R14);
            // The six stores count as one sequential transfer, so the timing model subtracts the
            // cycles that a burst saves over six separate stores.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 6, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206_00BCu, thumb: true);
            // The return address is the instruction after the call, 0x02092A86, with bit 0 set to
            // mark Thumb state. A callee that returns through it resumes at L0.
            ctx.R14 = 0x0209_2A87u;
            // Marks 0x02092A86 as the active return site for the length of the call, so an unwind
            // raised inside the callee can name where to come back.
            Recomp.PushActiveCall(0x0209_2A86u);
            FUN_020600BC(ctx);
            Recomp.PopActiveCall();
            // If the callee left the runtime unwinding and TryResumeAt does not accept this return
            // site, the routine returns at once. The stack and registers are left as they are,
            // with no epilogue. Every call site below repeats this check with its own address.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209_2A86u)) return;
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2A80u), 10, thumb: true);
            // Charges the cost of reading the literal-pool word at 0x02092C30 while the constant
            // it holds is loaded directly into R4.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0209_2C30u);
            // R4 holds this base for the whole routine. The fields used are the signed byte at +2,
            // the flag byte at +6, the state word at +40, and the words at +76 and +92.
            ctx.R4 = 0x021A_5C98u;
        // r0 = 0
            ctx.R0 = 0x0000_0000u;
            // Clearing the state word makes the first dispatch use table entry 0. The byte at +6
            // and the word at +92 are cleared with the same zero in R0.
            Memory.Write32(ctx.R4 + 40, ctx.R0);
            Memory.Write8(ctx.R4 + 6, (byte)ctx.R0);
        // r1 = 3
            ctx.R1 = 0x0000_0003u;
        // r2 = 1
            ctx.R2 = 0x0000_0001u;
            uint __tmp0002 = (0x0000_0001u);
            // R5 = 1 is the loop-continue flag, tested at L51. MOVS also sets N and Z, so the
            // flags are updated as well.
            ctx.N = (int)__tmp0002 < 0; ctx.Z = __tmp0002 == 0u; ctx.R5 = __tmp0002;
            Memory.Write32(ctx.R4 + 92, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202_4610u, thumb: true);
            ctx.R14 = 0x0209_2A9Bu;
            Recomp.PushActiveCall(0x0209_2A9Au);
            FUN_02024610(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209_2A9Au)) return;
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2A80u), 2, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C_4E84u, thumb: true);
            ctx.R14 = 0x0209_2A9Fu;
            Recomp.PushActiveCall(0x0209_2A9Eu);
            FUN_020C4E84(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209_2A9Eu)) return;
        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2A80u), 1, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0209_2C1Cu, thumb: true);
            // The first pass goes straight to L50, so FUN_020249A8 runs once, and the R5 test
            // sends control to L3 before any state handler has run.
            goto L50;
        L3:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2AA0u), 3, thumb: true);
            Recomp.NoteBlock(ctx, 0x0209_2AA0u);
            // Top of the state loop. Every pass through L51 with R5 non-zero comes back here.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0209_2AA0u);
        // r0 = [r4 + 40]
            ctx.R0 = Loads.Word(ctx.R4 + 40);
            // Compares the state word with 9. `!C || Z` is the unsigned lower-or-same test, so
            // states 0 to 9 go to the jump table. Every other value, including negative ones seen
            // as large unsigned numbers, skips to L48. For example, state 10 gives 10 - 9 = 1 with
            // C set and Z clear, which goes to L48.
            uint __tmp0003 = ctx.R0;
            uint __tmp0004 = 0x0000_0009u;
            uint __tmp0005 = __tmp0003 - __tmp0004;
            ctx.Z = __tmp0005 == 0u; ctx.C = __tmp0003 >= __tmp0004;
            // For states 0 to 9 this branch falls through to the table lookup at L4. Larger values
            // take the else branch, so no handler runs on that pass.
            if (!ctx.C || ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0209_2AA8u, thumb: true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2AA0u), 1, thumb: true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0209_2C0Cu, thumb: true);
                goto L48;
            }
        L4:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2AA0u), 6, thumb: true);
            uint __tmp0006 = ctx.R0;
            uint __tmp0007 = ctx.R0;
            // R0 + R0 scales the state to a halfword index. The add sets V but not N, Z or C,
            // matching the Thumb ADDS here.
            uint __tmp0008 = __tmp0006 + __tmp0007;
            ctx.V = (int)((__tmp0006 ^ __tmp0008) & (__tmp0007 ^ __tmp0008)) < 0;
            ctx.R0 = __tmp0008;
            // The halfword entry is read at 0x02092AAE + 2*state + 6. For example, state 3 reads
            // the halfword at 0x02092ABA.
            ctx.R0 = ctx.R0 + 0x0209_2AAEu;
        // ldrh r0, [r0, 6] (scaled 2)
            ctx.R0 = Loads.Halfword(ctx.R0 + 6);
            // Shifting left 16 and then arithmetic-shifting right 16 sign-extends the halfword, so
            // table entries can be negative offsets. C takes bit 15 of the entry.
            ctx.R0 = ctx.R0 << 16;
            uint __tmp0009 = (uint)((int)ctx.R0 >> 16);
            ctx.N = (int)__tmp0009 < 0; ctx.Z = __tmp0009 == 0u; ctx.C = (ctx.R0 & 0x0000_8000u) != 0; ctx.R0 = __tmp0009;
            // The branch target is 0x02092AB6 plus the signed table offset. Only the ten addresses
            // listed below map to labels. Any other result throws SwitchError, which names the
            // dispatch instruction at 0x02092AB2.
            uint __sw0010 = 0x0209_2AB6u + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(__sw0010, thumb: true);
            // Bit 0 is masked so a Thumb-marked address still matches its label. Several states
            // may share one target, so the ten cases are not one per state.
            switch (__sw0010 & ~1u) {
            case 0x0209_2AC8u: goto L5;
            case 0x0209_2B0Cu: goto L14;
            case 0x0209_2B12u: goto L16;
            case 0x0209_2B28u: goto L20;
            case 0x0209_2B2Eu: goto L22;
            case 0x0209_2B34u: goto L24;
            case 0x0209_2B3Au: goto L26;
            case 0x0209_2B40u: goto L28;
            case 0x0209_2B60u: goto L33;
            case 0x0209_2B70u: goto L35;
            default: throw Recomp.SwitchError("FUN_02092A80", 0x0209_2AB2u, __sw0010);
            }
        // Handler that stores 999 at +76 and runs a fixed chain of seven calls. It sets the state
        // to 1 and stores 32 at +76, and leaves R5 at 1 so the loop goes on.
        L5:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2AC0u), 7, thumb: true);
            // Charges the literal-pool read of 0x02092C34, which holds the 999 loaded directly
            // below.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0209_2C34u);
        // r0 = 999
            ctx.R0 = 0x0000_03E7u;
        // r1 = 1
            ctx.R1 = 0x0000_0001u;
            Memory.Write32(ctx.R4 + 76, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0209_2C38u);
            // R0 = 0x021A5EA0 and R1 = 1 are the arguments for FUN_02092C60.
            ctx.R0 = 0x021A_5EA0u;
            uint __tmp0011 = (0x0000_0001u);
            // R6 = 1 is kept for the state store at 0x02092AF4. That store relies on the calls in
            // between leaving R6 unchanged, as AAPCS requires of r4–r11.
            ctx.N = (int)__tmp0011 < 0; ctx.Z = __tmp0011 == 0u; ctx.R6 = __tmp0011;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0209_2C60u, thumb: true);
            ctx.R14 = 0x0209_2AD7u;
            Recomp.PushActiveCall(0x0209_2AD6u);
            FUN_02092C60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209_2AD6u)) return;
        L6:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2AC0u), 2, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0209_5720u, thumb: true);
            ctx.R14 = 0x0209_2ADBu;
            Recomp.PushActiveCall(0x0209_2ADAu);
            FUN_02095720(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209_2ADAu)) return;
        L7:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2AC0u), 3, thumb: true) + CPUTiming.FetchCycles((0x0209_2AE0u), 1, thumb: true);
        // r0 = 12
            ctx.R0 = 0x0000_000Cu;
        // r1 = 18
            uint __tmp0012 = (0x0000_0012u);
            // R0 = 12 and R1 = 18 are the arguments for FUN_0209340C.
            ctx.N = (int)__tmp0012 < 0; ctx.Z = __tmp0012 == 0u; ctx.R1 = __tmp0012;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0209_340Cu, thumb: true);
            ctx.R14 = 0x0209_2AE3u;
            Recomp.PushActiveCall(0x0209_2AE2u);
            FUN_0209340C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209_2AE2u)) return;
        L8:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2AE0u), 2, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208_88E4u, thumb: true);
            ctx.R14 = 0x0209_2AE7u;
            Recomp.PushActiveCall(0x0209_2AE6u);
            FUN_020888E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209_2AE6u)) return;
        L9:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2AE0u), 8, thumb: true);
            // Charges the literal-pool read that supplies the address 0x021A5D18 loaded directly
            // below.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0209_2C3Cu);
        // r0 = 0x021A_5D18
            ctx.R0 = 0x021A_5D18u;
        // r1 = 0
            ctx.R1 = 0x0000_0000u;
            // Writes a zero word to 0x021A5D18. R1 is then reloaded with 3 as the second argument
            // of FUN_020920C8.
            Memory.Write32(ctx.R0, ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0209_2C40u);
        // r0 = 0x0212_1CF4
            ctx.R0 = 0x0212_1CF4u;
        // r1 = 3
            uint __tmp0013 = (0x0000_0003u);
            ctx.N = (int)__tmp0013 < 0; ctx.Z = __tmp0013 == 0u; ctx.R1 = __tmp0013;
            // Stores R6, which is 1, as the new state, so the next loop pass dispatches on table
            // entry 1.
            Memory.Write32(ctx.R4 + 40, ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0209_20C8u, thumb: true);
            ctx.R14 = 0x0209_2AF7u;
            Recomp.PushActiveCall(0x0209_2AF6u);
            FUN_020920C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209_2AF6u)) return;
        L10:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2AE0u), 3, thumb: true);
        // r1 = 0
            uint __tmp0014 = (0x0000_0000u);
            ctx.N = (int)__tmp0014 < 0; ctx.Z = __tmp0014 == 0u; ctx.R1 = __tmp0014;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0209_2C58u, thumb: true);
            ctx.R14 = 0x0209_2AFDu;
            Recomp.PushActiveCall(0x0209_2AFCu);
            FUN_02092C58(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209_2AFCu)) return;
        L11:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2AE0u), 2, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208_8E44u, thumb: true);
            ctx.R14 = 0x0209_2B01u;
            Recomp.PushActiveCall(0x0209_2B00u);
            FUN_02088E44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209_2B00u)) return;
        L12:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2B00u), 5, thumb: true);
        // r0 = 32
            ctx.R0 = 0x0000_0020u;
        // r1 = 3
            uint __tmp0015 = (0x0000_0003u);
            ctx.N = (int)__tmp0015 < 0; ctx.Z = __tmp0015 == 0u; ctx.R1 = __tmp0015;
            // Overwrites the 999 stored at the start of this handler with 32. R0 = 32 and R1 = 3
            // also serve as the arguments for FUN_02024730.
            Memory.Write32(ctx.R4 + 76, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202_4730u, thumb: true);
            ctx.R14 = 0x0209_2B0Bu;
            Recomp.PushActiveCall(0x0209_2B0Au);
            FUN_02024730(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209_2B0Au)) return;
        L13:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2B00u), 1, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0209_2C0Cu, thumb: true);
            // Ends the pass at L48 with R5 still 1, so the loop keeps running.
            goto L48;
        // Handler that makes a single call and joins the tail at L48 with the state unchanged.
        L14:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2B00u), 2, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0209_26E4u, thumb: true);
            ctx.R14 = 0x0209_2B11u;
            Recomp.PushActiveCall(0x0209_2B10u);
            FUN_020926E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209_2B10u)) return;
        L15:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2B00u), 1, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0209_2C0Cu, thumb: true);
            goto L48;
        // Handler that moves the state to 3 when the signed byte at +2 equals 1. Otherwise it
        // moves to 3 only when FUN_02098C90 returns non-zero.
        L16:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2B00u), 4, thumb: true);
        // r0 = 2
            ctx.R0 = 0x0000_0002u;
        // ldrsb r0, [r4, r0]
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R0);
            // Compares the byte with 1. A match skips the call and goes directly to L18, where the
            // state becomes 3.
            uint __tmp0016 = ctx.R0;
            uint __tmp0017 = (0x0000_0001u);
            uint __tmp0018 = __tmp0016 - __tmp0017;
            ctx.N = (int)__tmp0018 < 0; ctx.Z = __tmp0018 == 0u; ctx.C = __tmp0016 >= __tmp0017; ctx.V = (int)((__tmp0016 ^ __tmp0017) & (__tmp0016 ^ __tmp0018)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0209_2B22u, thumb: true);
                goto L18;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2B00u), 2, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0209_8C90u, thumb: true);
            ctx.R14 = 0x0209_2B1Fu;
            Recomp.PushActiveCall(0x0209_2B1Eu);
            FUN_02098C90(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209_2B1Eu)) return;
        L17:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2B00u), 1, thumb: true) + CPUTiming.FetchCycles((0x0209_2B20u), 1, thumb: true);
            // Tests the result of FUN_02098C90. Zero leaves the state as it is. Any other value
            // falls into L18.
            uint __tmp0019 = ctx.R0;
            ctx.Z = __tmp0019 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0209_2C0Cu, thumb: true);
                goto L48;
            }
        // L18 loads 3 as the new state. Other paths enter at L19 with their own value already in
        // R0.
        L18:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2B20u), 1, thumb: true);
        // r0 = 3
            ctx.R0 = 0x0000_0003u;
        // Shared store of the new state word, used for 3 from above and for 7 from L32. It is a
        // branch target, so it starts a block and checks events.
        L19:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2B20u), 2, thumb: true);
            Recomp.NoteBlock(ctx, 0x0209_2B24u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0209_2B24u);
            Memory.Write32(ctx.R4 + 40, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0209_2C0Cu, thumb: true);
            goto L48;
        // Each of L20, L22, L24 and L26 makes one call and joins L48 without changing the state.
        L20:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2B20u), 2, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208_8AD0u, thumb: true);
            ctx.R14 = 0x0209_2B2Du;
            Recomp.PushActiveCall(0x0209_2B2Cu);
            FUN_02088AD0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209_2B2Cu)) return;
        L21:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2B20u), 1, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0209_2C0Cu, thumb: true);
            goto L48;
        L22:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2B20u), 2, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0209_29D4u, thumb: true);
            ctx.R14 = 0x0209_2B33u;
            Recomp.PushActiveCall(0x0209_2B32u);
            FUN_020929D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209_2B32u)) return;
        L23:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2B20u), 1, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0209_2C0Cu, thumb: true);
            goto L48;
        L24:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2B20u), 2, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0209_1420u, thumb: true);
            ctx.R14 = 0x0209_2B39u;
            Recomp.PushActiveCall(0x0209_2B38u);
            FUN_02091420(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209_2B38u)) return;
        L25:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2B20u), 1, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0209_2C0Cu, thumb: true);
            goto L48;
        L26:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2B20u), 2, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0209_2930u, thumb: true);
            ctx.R14 = 0x0209_2B3Fu;
            Recomp.PushActiveCall(0x0209_2B3Eu);
            FUN_02092930(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209_2B3Eu)) return;
        L27:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2B20u), 1, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0209_2C0Cu, thumb: true);
            goto L48;
        // Handler that chains two checks. It goes on only if FUN_02098B7C returns non-zero and
        // FUN_020935DC then returns zero. In that case it makes two more calls and sets the state
        // to 7.
        L28:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2B40u), 2, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0209_8B7Cu, thumb: true);
            ctx.R14 = 0x0209_2B45u;
            Recomp.PushActiveCall(0x0209_2B44u);
            FUN_02098B7C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209_2B44u)) return;
        L29:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2B40u), 2, thumb: true);
            // Zero from FUN_02098B7C ends the pass with the state unchanged.
            uint __tmp0020 = ctx.R0;
            uint __tmp0021 = (0x0000_0000u);
            uint __tmp0022 = __tmp0020 - __tmp0021;
            ctx.N = (int)__tmp0022 < 0; ctx.Z = __tmp0022 == 0u; ctx.C = __tmp0020 >= __tmp0021; ctx.V = (int)((__tmp0020 ^ __tmp0021) & (__tmp0020 ^ __tmp0022)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0209_2C0Cu, thumb: true);
                goto L48;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2B40u), 2, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0209_35DCu, thumb: true);
            ctx.R14 = 0x0209_2B4Du;
            Recomp.PushActiveCall(0x0209_2B4Cu);
            FUN_020935DC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209_2B4Cu)) return;
        L30:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2B40u), 2, thumb: true);
            // Here the test is reversed. A non-zero result from FUN_020935DC ends the pass, and
            // only zero goes on.
            uint __tmp0023 = ctx.R0;
            uint __tmp0024 = (0x0000_0000u);
            uint __tmp0025 = __tmp0023 - __tmp0024;
            ctx.Z = __tmp0025 == 0u; ctx.C = __tmp0023 >= __tmp0024; ctx.V = (int)((__tmp0023 ^ __tmp0024) & (__tmp0023 ^ __tmp0025)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0209_2C0Cu, thumb: true);
                goto L48;
            }
            // Charges the literal-pool read of 0x02092C40 and sets up the same FUN_020920C8
            // arguments as the first handler: R0 = 0x02121CF4 and R1 = 3.
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2B40u), 4, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0209_2C40u);
        // r0 = 0x0212_1CF4
            ctx.R0 = 0x0212_1CF4u;
        // r1 = 3
            uint __tmp0026 = (0x0000_0003u);
            ctx.N = (int)__tmp0026 < 0; ctx.Z = __tmp0026 == 0u; ctx.R1 = __tmp0026;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0209_20C8u, thumb: true);
            ctx.R14 = 0x0209_2B59u;
            Recomp.PushActiveCall(0x0209_2B58u);
            FUN_020920C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209_2B58u)) return;
        L31:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2B40u), 2, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203_C118u, thumb: true);
            ctx.R14 = 0x0209_2B5Du;
            Recomp.PushActiveCall(0x0209_2B5Cu);
            FUN_0203C118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209_2B5Cu)) return;
        L32:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2B40u), 2, thumb: true);
        // r0 = 7
            ctx.R0 = 0x0000_0007u;
            // Sends 7 to the shared state store at L19 and charges a branch to 0x02092B24.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0209_2B24u, thumb: true);
            goto L19;
        // Handler that calls FUN_020CCD44 with R0 = 8, and then FUN_02024700 with R0 = 8, R1 = 3,
        // R2 = 0, before falling into L35. The jump table can also enter L35 directly, which skips
        // these two calls.
        L33:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2B60u), 3, thumb: true);
        // r0 = 8
            uint __tmp0027 = (0x0000_0008u);
            ctx.N = (int)__tmp0027 < 0; ctx.Z = __tmp0027 == 0u; ctx.R0 = __tmp0027;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C_CD44u, thumb: true);
            ctx.R14 = 0x0209_2B67u;
            Recomp.PushActiveCall(0x0209_2B66u);
            FUN_020CCD44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209_2B66u)) return;
        L34:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2B60u), 5, thumb: true);
        // r0 = 8
            ctx.R0 = 0x0000_0008u;
        // r1 = 3
            ctx.R1 = 0x0000_0003u;
        // r2 = 0
            uint __tmp0028 = (0x0000_0000u);
            ctx.N = (int)__tmp0028 < 0; ctx.Z = __tmp0028 == 0u; ctx.R2 = __tmp0028;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202_4700u, thumb: true);
            ctx.R14 = 0x0209_2B71u;
            Recomp.PushActiveCall(0x0209_2B70u);
            FUN_02024700(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209_2B70u)) return;
        // Last stage of a pass. It sets the byte at 0x021A752D to 1 and runs five calls. It then
        // makes a second dispatch on the byte at +2. Every path that leaves this stage normally
        // ends at L47, which clears R5 and stops the loop.
        L35:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2B60u), 5, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0209_2C44u);
        // r0 = 0x021A_752D
            ctx.R0 = 0x021A_752Du;
        // r5 = 1
            uint __tmp0029 = (0x0000_0001u);
            // R5 = 1 is written as the byte value. It is also the value that L46 later stores, if
            // the calls in between keep R5 as AAPCS requires.
            ctx.N = (int)__tmp0029 < 0; ctx.Z = __tmp0029 == 0u; ctx.R5 = __tmp0029;
            Memory.Write8(ctx.R0, (byte)ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202_49A8u, thumb: true);
            ctx.R14 = 0x0209_2B7Bu;
            Recomp.PushActiveCall(0x0209_2B7Au);
            FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209_2B7Au)) return;
        L36:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2B60u), 2, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0209_2814u, thumb: true);
            ctx.R14 = 0x0209_2B7Fu;
            Recomp.PushActiveCall(0x0209_2B7Eu);
            FUN_02092814(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209_2B7Eu)) return;
        L37:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2B60u), 1, thumb: true) + CPUTiming.FetchCycles((0x0209_2B80u), 1, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0209_34A0u, thumb: true);
            ctx.R14 = 0x0209_2B83u;
            Recomp.PushActiveCall(0x0209_2B82u);
            FUN_020934A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209_2B82u)) return;
        L38:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2B80u), 2, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207_9528u, thumb: true);
            ctx.R14 = 0x0209_2B87u;
            Recomp.PushActiveCall(0x0209_2B86u);
            FUN_02079528(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209_2B86u)) return;
        L39:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2B80u), 2, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0209_55B4u, thumb: true);
            ctx.R14 = 0x0209_2B8Bu;
            Recomp.PushActiveCall(0x0209_2B8Au);
            FUN_020955B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209_2B8Au)) return;
        L40:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2B80u), 5, thumb: true);
        // r0 = 2
            ctx.R0 = 0x0000_0002u;
        // ldrsb r0, [r4, r0]
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R0);
        // r0 = r0 - 7
            ctx.R0 = ctx.R0 - 0x0000_0007u;
            // The index is the signed byte at +2 minus 7. The unsigned higher test, `C && !Z`,
            // sends anything above 12 to L47, so only bytes 7 to 19 use the table. For example, a
            // byte of 5 gives 0xFFFFFFFE, which is higher than 12 and goes to L47. A byte of 9
            // gives index 2.
            uint __tmp0030 = ctx.R0;
            uint __tmp0031 = (0x0000_000Cu);
            uint __tmp0032 = __tmp0030 - __tmp0031;
            ctx.Z = __tmp0032 == 0u; ctx.C = __tmp0030 >= __tmp0031;
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0209_2C0Au, thumb: true);
                goto L47;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2B80u), 6, thumb: true);
        // r0 = r0 + r0
            ctx.R0 = ctx.R0 + ctx.R0;
            // The entry is read at 0x02092B9A + 2*index + 6. For index 2 that is the halfword at
            // 0x02092BA4.
            ctx.R0 = ctx.R0 + 0x0209_2B9Au;
        // ldrh r0, [r0, 6] (scaled 2)
            ctx.R0 = Loads.Halfword(ctx.R0 + 6);
            ctx.R0 = ctx.R0 << 16;
            // Sign-extends the halfword offset, as the first table does. This time no flags are
            // updated.
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            // The target is 0x02092BA2 plus the signed offset. Only the five addresses below map
            // to labels. Any other result throws SwitchError for the dispatch at 0x02092B9E.
            uint __sw0033 = 0x0209_2BA2u + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(__sw0033, thumb: true);
            switch (__sw0033 & ~1u) {
            case 0x0209_2BBAu: goto L41;
            case 0x0209_2BC2u: goto L42;
            case 0x0209_2BE8u: goto L45;
            case 0x0209_2C02u: goto L46;
            case 0x0209_2C0Au: goto L47;
            default: throw Recomp.SwitchError("FUN_02092A80", 0x0209_2B9Eu, __sw0033);
            }
        // Clears the byte at 0x021A0BCC + 13 and then ends the loop at L47.
        L41:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2BA0u), 3, thumb: true) + CPUTiming.FetchCycles((0x0209_2BC0u), 1, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0209_2C48u);
        // r0 = 0x021A_0BCC
            ctx.R0 = 0x021A_0BCCu;
        // r1 = 0
            ctx.R1 = 0x0000_0000u;
            Memory.Write8(ctx.R0 + 13, (byte)ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0209_2C0Au, thumb: true);
            goto L47;
        // Walks four signed byte slots at 0x0219F7F4. For each slot that is not -1, it finds the
        // 0x70-byte entry that the slot's value selects in the array at 0x021A0BCC. If that
        // entry's byte at +13 equals 7, it is reset to 0.
        L42:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2BC0u), 5, thumb: true);
        // r3 = 0
            ctx.R3 = 0x0000_0000u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0209_2C48u);
        // r0 = 0x021A_0BCC
            ctx.R0 = 0x021A_0BCCu;
            // R6 = 0 is the value written back, and R7 = 0xFFFFFFFF (-1) marks an empty slot. R3
            // is the slot index and starts at 0.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0209_2C4Cu);
        // r2 = 0x0219_F7F4
            ctx.R2 = 0x0219_F7F4u;
        // r6 = r3
            ctx.R6 = ctx.R3;
        // r7 = r3 - 1
            ctx.R7 = ctx.R3 - 0x0000_0001u;
        // Loop head. It is a branch target, so each slot check starts a block and checks events.
        L43:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2BC0u), 3, thumb: true);
            Recomp.NoteBlock(ctx, 0x0209_2BCCu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0209_2BCCu);
        // ldrsb r1, [r2, r3]
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R3);
            // A slot holding -1 skips straight to the increment at L44.
            uint __tmp0034 = ctx.R1 - ctx.R7;
            ctx.Z = __tmp0034 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0209_2BE0u, thumb: true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2BC0u), 6, thumb: true);
                ctx.R5 = 0x0000_0070u;
                // Entry address = 0x021A0BCC + value * 0x70. For example, value 2 gives 0x021A0BCC
                // + 224 = 0x021A0CAC, so the byte tested is at 0x021A0CB9.
                uint __tmp0035 = ctx.R1 * ctx.R5;
                ctx.R5 = __tmp0035;
                ctx.R5 = ctx.R0 + ctx.R5;
                ctx.R1 = Memory.Read8(ctx.R5 + 13);
                uint __tmp0036 = ctx.R1 - 0x0000_0007u;
                ctx.Z = __tmp0036 == 0u;
                // Only a byte equal to 7 is reset. Any other value is left unchanged.
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0209_2BE0u, thumb: true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2BC0u), 1, thumb: true);
                    Memory.Write8(ctx.R5 + 13, (byte)ctx.R6);
                }
            }
        L44:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2BE0u), 3, thumb: true);
        // r3 = r3 + 1
            ctx.R3 = ctx.R3 + 0x0000_0001u;
            // Increments the slot index. `N != V` is the signed less-than test against 4, so R3
            // takes the values 0, 1, 2 and 3 and the loop then exits to L47.
            uint __tmp0037 = ctx.R3;
            uint __tmp0038 = (0x0000_0004u);
            uint __tmp0039 = __tmp0037 - __tmp0038;
            ctx.N = (int)__tmp0039 < 0; ctx.V = (int)((__tmp0037 ^ __tmp0038) & (__tmp0037 ^ __tmp0039)) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0209_2BCCu, thumb: true);
                goto L43;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2BE0u), 1, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0209_2C0Au, thumb: true);
            goto L47;
        // Resets two four-byte slot groups, at 0x0219F7F4 and at 0x0219F804. The first byte of
        // each becomes 0 and the other three become 0xFF, which is the low byte of R1 = 0 - 1.
        L45:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2BE0u), 12, thumb: true) + CPUTiming.FetchCycles((0x0209_2C00u), 1, thumb: true);
            // Charges the literal-pool read that supplies 0x0219F7F4, the slot array that L42
            // scans.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0209_2C4Cu);
        // r0 = 0x0219_F7F4
            ctx.R0 = 0x0219_F7F4u;
        // r2 = 0
            ctx.R2 = 0x0000_0000u;
            Memory.Write8(ctx.R0, (byte)ctx.R2);
            ctx.R1 = ctx.R2 - 0x0000_0001u;
            Memory.Write8(ctx.R0 + 1, (byte)ctx.R1);
            Memory.Write8(ctx.R0 + 2, (byte)ctx.R1);
            Memory.Write8(ctx.R0 + 3, (byte)ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0209_2C50u);
        // r0 = 0x0219_F804
            ctx.R0 = 0x0219_F804u;
            Memory.Write8(ctx.R0, (byte)ctx.R2);
            Memory.Write8(ctx.R0 + 1, (byte)ctx.R1);
            Memory.Write8(ctx.R0 + 2, (byte)ctx.R1);
            Memory.Write8(ctx.R0 + 3, (byte)ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0209_2C0Au, thumb: true);
            goto L47;
        // Stores the low byte of R5 at 0x021A0C0C + 10 and 0 at +11, then falls through into L47.
        L46:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2C00u), 4, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0209_2C54u);
        // r0 = 0x021A_0C0C
            ctx.R0 = 0x021A_0C0Cu;
        // r1 = 0
            ctx.R1 = 0x0000_0000u;
            Memory.Write8(ctx.R0 + 10, (byte)ctx.R5);
            Memory.Write8(ctx.R0 + 11, (byte)ctx.R1);
        // Clearing R5 is the only way the loop ends: L51 sees zero and goes to the exit calls.
        L47:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2C00u), 1, thumb: true);
        // r5 = 0
            ctx.R5 = 0x0000_0000u;
        // Shared tail of every pass. If the flag byte at +6 is set, it calls FUN_02079B20 with R0
        // = 1 and then clears the flag, so one set flag leads to one call.
        L48:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2C00u), 3, thumb: true);
            ctx.R0 = Memory.Read8(ctx.R4 + 6);
            uint __tmp0040 = ctx.R0;
            uint __tmp0041 = (0x0000_0000u);
            uint __tmp0042 = __tmp0040 - __tmp0041;
            ctx.N = (int)__tmp0042 < 0; ctx.Z = __tmp0042 == 0u; ctx.C = __tmp0040 >= __tmp0041; ctx.V = (int)((__tmp0040 ^ __tmp0041) & (__tmp0040 ^ __tmp0042)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0209_2C1Cu, thumb: true);
                goto L50;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2C00u), 3, thumb: true);
        // r0 = 1
            uint __tmp0043 = (0x0000_0001u);
            ctx.N = (int)__tmp0043 < 0; ctx.Z = __tmp0043 == 0u; ctx.R0 = __tmp0043;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207_9B20u, thumb: true);
            ctx.R14 = 0x0209_2C19u;
            Recomp.PushActiveCall(0x0209_2C18u);
            FUN_02079B20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209_2C18u)) return;
        L49:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2C00u), 2, thumb: true);
        // r0 = 0
            uint __tmp0044 = (0x0000_0000u);
            ctx.N = (int)__tmp0044 < 0; ctx.Z = __tmp0044 == 0u; ctx.R0 = __tmp0044;
            // Clears the flag byte only after the call returns, so an unwind that resumes at L49
            // still clears it.
            Memory.Write8(ctx.R4 + 6, (byte)ctx.R0);
        // Runs on every pass, and also once before the first dispatch through the jump from L2.
        L50:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2C00u), 2, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202_49A8u, thumb: true);
            ctx.R14 = 0x0209_2C21u;
            Recomp.PushActiveCall(0x0209_2C20u);
            FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209_2C20u)) return;
        L51:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2C20u), 2, thumb: true);
            uint __tmp0045 = ctx.R5;
            uint __tmp0046 = (0x0000_0000u);
            uint __tmp0047 = __tmp0045 - __tmp0046;
            ctx.N = (int)__tmp0047 < 0; ctx.Z = __tmp0047 == 0u; ctx.C = __tmp0045 >= __tmp0046; ctx.V = (int)((__tmp0045 ^ __tmp0046) & (__tmp0045 ^ __tmp0047)) < 0;
            // Zero in R5 goes to the exit calls at L52. Any other value loops back to L3, with a
            // charge for the branch to 0x02092AA0.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0209_2C26u, thumb: true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2C20u), 1, thumb: true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0209_2AA0u, thumb: true);
                goto L3;
            }
        // Two final calls run once, after the loop has ended.
        L52:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2C20u), 2, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202_6E50u, thumb: true);
            ctx.R14 = 0x0209_2C2Bu;
            Recomp.PushActiveCall(0x0209_2C2Au);
            FUN_02026E50(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209_2C2Au)) return;
        L53:
            Scheduler.Cycles += CPUTiming.FetchCycles((0x0209_2C20u), 2, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206_0068u, thumb: true);
            ctx.R14 = 0x0209_2C2Fu;
            Recomp.PushActiveCall(0x0209_2C2Eu);
            FUN_02060068(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209_2C2Eu)) return;
        // The one extra cycle is added to the fetch cost of the pop that ends the routine.
        L54:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles((0x0209_2C20u), 1, thumb: true);
        // r3 = [sp, 0]
            uint __tmp0048 = ctx.R13;
            // Reads back the six words in the order pushed. The saved return address goes to a
            // temporary instead of the PC, and R13 moves up by 24 to undo the prologue.
            uint __tmp0049 = __tmp0048;
            ctx.R3 = Memory.Read32(__tmp0049);
            ctx.R4 = Memory.Read32(__tmp0049 + 4);
            ctx.R5 = Memory.Read32(__tmp0049 + 8);
            ctx.R6 = Memory.Read32(__tmp0049 + 12);
            ctx.R7 = Memory.Read32(__tmp0049 + 16);
            uint __tmp0050 = Memory.Read32(__tmp0049 + 20);
            // Credits the saving of one sequential six-word load, as the push did.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__tmp0049, 6, false);
            ctx.R13 = __tmp0048 + 0x18u;
            // Charges a branch to the popped address. Thumb state is taken from bit 0 of that
            // address.
            Scheduler.Cycles += CPUTiming.JumpCycles(__tmp0050, thumb: (__tmp0050 & 1) != 0);
            // When the popped address matches the entry return address, this is a plain return to
            // the caller. Otherwise the saved return address was changed while the routine ran.
            if ((__tmp0050 & ~1u) != __lr) {
                // A popped address that lands on one of this routine's branch targets continues at
                // that label inside this call.
                switch (__tmp0050 & ~1u) {
                case 0x0209_2AA0u: goto L3;
                case 0x0209_2AA8u: goto L4;
                case 0x0209_2AC8u: goto L5;
                case 0x0209_2B0Cu: goto L14;
                case 0x0209_2B12u: goto L16;
                case 0x0209_2B22u: goto L18;
                case 0x0209_2B24u: goto L19;
                case 0x0209_2B28u: goto L20;
                case 0x0209_2B2Eu: goto L22;
                case 0x0209_2B34u: goto L24;
                case 0x0209_2B3Au: goto L26;
                case 0x0209_2B40u: goto L28;
                case 0x0209_2B60u: goto L33;
                case 0x0209_2B70u: goto L35;
                case 0x0209_2BBAu: goto L41;
                case 0x0209_2BC2u: goto L42;
                case 0x0209_2BCCu: goto L43;
                case 0x0209_2BE0u: goto L44;
                case 0x0209_2BE8u: goto L45;
                case 0x0209_2C02u: goto L46;
                case 0x0209_2C0Au: goto L47;
                case 0x0209_2C0Cu: goto L48;
                case 0x0209_2C1Cu: goto L50;
                case 0x0209_2C26u: goto L52;
                }
                // Unsigned subtraction puts addresses from 0x02092A82 through 0x02092C57 in range,
                // and anything below 0x02092A82 wraps to a large value. An in-range address with
                // no label cannot be continued here, so it throws JumpError. For example,
                // 0x02092A84 gives 2, which is less than 0x1D6, and throws.
                if ((__tmp0050 & ~1u) - 0x0209_2A82u < 0x01D6u) {
                    throw Recomp.JumpError("FUN_02092A80", 0x0209_2C2Eu, __tmp0050);
                }
                // Any other address is run by IndirectJump. TailJump then receives the R14 saved
                // just before that jump and the entry return address, and the routine returns
                // after it.
                uint __savedLr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, __tmp0050);
                Recomp.TailJump(ctx, __savedLr, __lr);
            }
            // CPSR bit 5 is the Thumb flag. It is replaced by bit 0 of the return address, and all
            // other bits are kept.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__tmp0050 & 1u) << 5), 0xFF);
        }
    }
}
