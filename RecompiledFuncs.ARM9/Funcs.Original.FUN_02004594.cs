/*
 * Runs the Thumb routine at guest address 0x02004594 on the shared RecompContext registers and
 * emulated memory, and adds the cost of each step to the global Cycles counter. It saves R3–R7 and
 * LR and moves its four register arguments into R5, R4, R6 and R7. Depending on R5 and the word it
 * points to, it may first call FUN_02004C7C. Its main work is a set of stores into the R5 block
 * and calls to FUN_020043AC and FUN_020044CC, placed between FUN_02004984 and FUN_02004998. The R0
 * result of FUN_02004984 is handed to FUN_02004998 through the stack slot at R13. After an unwind,
 * the routine can re-enter after any of its calls through the TakePendingResume labels.
 */
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02004594(RecompContext ctx)
        {
            NoteEntry(0x02004594u);
            // entryThumb is the caller's return address with bit 0 cleared. The epilogue compares
            // the popped return address against it to tell a plain return from a jump elsewhere.
            uint entryThumb = ctx.R14 & ~1u;
            // On a resumed call, control jumps straight past the interrupted call and skips the
            // prologue and every earlier step. The checks run in address order, and the first
            // label that TakePendingResume accepts is taken.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020045A8u)) goto L_020045A8;
                if (TakePendingResume(0x020045ACu)) goto L_020045AC;
                if (TakePendingResume(0x020045B0u)) goto L_020045B0;
                if (TakePendingResume(0x020045C2u)) goto L_020045C2;
                if (TakePendingResume(0x020045D2u)) goto L_020045D2;
                if (TakePendingResume(0x020045D8u)) goto L_020045D8;
            }
            Cycles += FetchCycles(0x02004580u, 6, thumb: true) + FetchCycles(0x020045A0u, 1, thumb: true);
            NoteBlock(ctx, 0x02004594u);
            // Pending scheduler events are handled once per fresh entry, before the frame is
            // pushed. A resumed entry never reaches this check.
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x02004594u);
            {
                // Pushes R3, R4, R5, R6, R7 and LR as six words from SP-24 upward, with the lowest
                // register at the lowest address. The slot at the new SP, which holds the saved
                // R3, is reused later as a local.
                uint sp = ctx.R13;
                uint ea = sp - 24;
                Write32(ea, ctx.R3);
                Write32(ea + 4, ctx.R4);
                Write32(ea + 8, ctx.R5);
                Write32(ea + 12, ctx.R6);
                Write32(ea + 16, ctx.R7);
                Write32(ea + 20, ctx.R14);
                Cycles -= SequentialSaving(ea, 6, true);
                ctx.R13 = sp - 24;
            }
            // The arguments move into registers the epilogue restores, so they survive the calls
            // below. R5 holds the R0 block pointer, R6:R4 holds the 64-bit value from R2 (high)
            // and R1 (low), and R7 holds the R3 value later stored at [R5].
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R1;
            ctx.R6 = ctx.R2;
            ctx.R7 = ctx.R3;
            {
                uint __a = ctx.R5;
                uint __b = 0u;
                uint __r = __a - __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.C = __a >= __b;
                ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0;
            }
            // A zero R5 goes straight to the FUN_02004C7C call with R0 still zero. Otherwise the
            // word at [R5] decides: zero skips that call, and a nonzero word makes the call with
            // that word in R0.
            if (ctx.Z)
            {
                Cycles += JumpCycles(0x020045A8u, true);
            }
            else
            {
                Cycles += FetchCycles(0x020045A0u, 3, thumb: true);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5);
                {
                    uint __a = ctx.R0;
                    uint __b = 0u;
                    uint __r = __a - __b;
                    ctx.N = (int)__r < 0;
                    ctx.Z = __r == 0;
                    ctx.C = __a >= __b;
                    ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0;
                }
                if (ctx.Z)
                {
                    Cycles += JumpCycles(0x020045ACu, true);
                    goto L_020045AC;
                }
            }
        L_020045A8:;
            Cycles += FetchCycles(0x020045A0u, 2, thumb: true);
            Cycles += JumpCycles(0x02004C7Cu, true);
            // LR gets the return address with bit 0 set, so the callee returns in Thumb state.
            // PushActiveCall and PopActiveCall wrap the call with the same address the resume
            // table uses.
            ctx.R14 = 0x020045ADu;
            PushActiveCall(0x020045ACu);
            Funcs.FUN_02004C7C(ctx);
            PopActiveCall();
            // During an unwind, the routine returns at once unless TryResumeAt accepts this return
            // address; if it does, execution continues at the next label.
            if (IsUnwinding && !TryResumeAt(0x020045ACu)) return;
        L_020045AC:;
            Cycles += FetchCycles(0x020045A0u, 2, thumb: true);
            // JumpCycles gets false because FUN_02004984 is entered in ARM state.
            Cycles += JumpCycles(0x02004984u, false);
            ctx.R14 = 0x020045B1u;
            PushActiveCall(0x020045B0u);
            Funcs.FUN_02004984(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020045B0u)) return;
        L_020045B0:;
            Cycles += FetchCycles(0x020045A0u, 8, thumb: true) + FetchCycles(0x020045C0u, 1, thumb: true);
            // Stores FUN_02004984's R0 result in the slot that held R3, so it survives the next
            // two calls.
            Write32(ctx.R13, ctx.R0);
            {
                uint __a = 0u;
                ctx.N = (int)__a < 0;
                ctx.Z = __a == 0;
                ctx.R0 = __a;
            }
            // Zeroes the words at R5+28 and R5+32, then fills [R5] from R7 and [R5+4] from the
            // caller's first stack argument.
            Write32(ctx.R5 + 28, ctx.R0);
            Write32(ctx.R5 + 32, ctx.R0);
            // R13+24 is just above this routine's 24-byte frame. The value loaded there also stays
            // in R0 as FUN_020043AC's argument.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24);
            Write32(ctx.R5, ctx.R7);
            Write32(ctx.R5 + 4, ctx.R0);
            Cycles += JumpCycles(0x020043ACu, true);
            ctx.R14 = 0x020045C3u;
            PushActiveCall(0x020045C2u);
            Funcs.FUN_020043AC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020045C2u)) return;
        L_020045C2:;
            Cycles += FetchCycles(0x020045C0u, 8, thumb: true);
            ctx.R2 = ctx.R0;
            ctx.R3 = ctx.R1;
            ctx.R0 = ctx.R5;
            {
                // This is a 64-bit add: R1 = R4 + returned low word, and the carry goes into R6 =
                // R6 + returned high word + C. For example, R4 = 0xFFFFFFF0 and R0 = 0x20 give R1
                // = 0x10 with C = 1, so R6 = 1 with R3 = 0 becomes 2.
                uint __a = ctx.R4;
                uint __b = ctx.R2;
                uint __r = __a + __b;
                ctx.C = __r < __a;
                ctx.R1 = __r;
            }
            ctx.R6 = ctx.R6 + ctx.R3 + (ctx.C ? 1u : 0u);
            {
                // Copies the high word into R2 with a flag-setting add of zero, which leaves C and
                // V clear. FUN_020044CC then receives R0 = block, R1:R2 = sum and R3 = returned
                // high word.
                uint __a = ctx.R6;
                uint __b = 0u;
                uint __r = __a + __b;
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R2 = __r;
            }
            Cycles += JumpCycles(0x020044CCu, true);
            ctx.R14 = 0x020045D3u;
            PushActiveCall(0x020045D2u);
            Funcs.FUN_020044CC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020045D2u)) return;
        L_020045D2:;
            Cycles += FetchCycles(0x020045C0u, 3, thumb: true);
            // Reloads the saved FUN_02004984 result as FUN_02004998's argument.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
            Cycles += JumpCycles(0x02004998u, false);
            ctx.R14 = 0x020045D9u;
            PushActiveCall(0x020045D8u);
            Funcs.FUN_02004998(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020045D8u)) return;
        L_020045D8:;
            Cycles += 1 + FetchCycles(0x020045C0u, 1, thumb: true);
            // The epilogue restores R3–R7, reads the saved LR into dest and releases the 24-byte
            // frame.
            uint __pop = ctx.R13;
            uint __popA = __pop;
            ctx.R3 = Read32(__popA + 0);
            ctx.R4 = Read32(__popA + 4);
            ctx.R5 = Read32(__popA + 8);
            ctx.R6 = Read32(__popA + 12);
            ctx.R7 = Read32(__popA + 16);
            uint dest = Read32(__popA + 20);
            Cycles -= SequentialSaving(__popA, 6, false);
            ctx.R13 = __pop + 24;
            Cycles += JumpCycles(dest, (dest & 1) == 1);
            // Any dest other than the entry return address is matched against the two in-function
            // labels. Other addresses inside the routine throw JumpError. Addresses outside it go
            // to IndirectJump and then TailJump with the current R14 and entryThumb.
            if ((dest & ~1u) != entryThumb)
            {
                switch (dest & ~1u)
                {
                    case 0x020045A8u: goto L_020045A8;
                    case 0x020045ACu: goto L_020045AC;
                }
                if ((dest & ~1u) is >= 0x02004596u and <= 0x020045D9u)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02004594", 0x020045D8u, dest);
                uint __retLr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, dest);
                LibRecomp.ARM9.Recomp.TailJump(ctx, __retLr, entryThumb);
            }
            // Copies bit 0 of the return address into CPSR bit 5, the Thumb state bit.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((dest & 1u) << 5), 0xff);
        }

    }
}
