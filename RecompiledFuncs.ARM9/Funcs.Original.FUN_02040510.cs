/*
 * Runs one guest Thumb routine on the emulated ARM9 state in ctx, charging CPU cycles as it goes
 * and letting the scheduler suspend and resume it at each call. It clears two words, then polls
 * the halfword at 0x0212919A. While neither of its two low bits is set, it calls two helpers and
 * polls again. When bit 0 is seen it calls FUN_020CCAA0 with code 0x27, and for bit 1 with 0x28.
 * Afterwards it makes more calls, returns a result in R0 and pops the saved registers and return
 * address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// The entry R0 is passed on as R1 to FUN_02040244. The result returned in R0 is R4: the
        /// word at 0x021A4820, or 0xFFFFFFFF when bit 1 of the polled halfword is set on the
        /// re-read.
        /// </summary>
        public static void FUN_02040510(RecompContext ctx)
        {
            NoteEntry(0x02040510u);
            // The Thumb bit is masked off so the popped return address can be compared with it
            // regardless of that bit.
            uint ret_lr = ctx.R14 & ~1u;
            // When the scheduler resumes a suspended run, execution continues at the label right
            // after the call whose return address matches, skipping everything before it.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x0204051Cu)) goto L0;
                if (TakePendingResume(0x02040528u)) goto L1;
                if (TakePendingResume(0x0204052Eu)) goto L2;
                if (TakePendingResume(0x02040540u)) goto L3;
                if (TakePendingResume(0x02040548u)) goto L4;
                if (TakePendingResume(0x0204054Au)) goto L5;
                if (TakePendingResume(0x0204055Cu)) goto L6;
                if (TakePendingResume(0x02040560u)) goto L7;
                if (TakePendingResume(0x02040564u)) goto L8;
                if (TakePendingResume(0x02040566u)) goto L9;
                if (TakePendingResume(0x0204057Au)) goto L10;
                if (TakePendingResume(0x0204057Eu)) goto L11;
                if (TakePendingResume(0x02040588u)) goto L12;
                if (TakePendingResume(0x02040590u)) goto L13;
                if (TakePendingResume(0x020405A6u)) goto L14;
            }
            Cycles += CPUTiming.FetchCycles(0x02040500u, 6, true);
            NoteBlock(ctx, 0x02040510u);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x02040510u);
            uint sp_base = ctx.R13;
            // Pushes R2–R6 and LR as six words. R2's slot at sp+0 is later overwritten with zero
            // before FUN_020CCAA0, so R2 comes back as zero on exit.
            uint sp = sp_base - 24u;
            Memory.Write32(sp + 0u, ctx.R2);
            Memory.Write32(sp + 4u, ctx.R3);
            Memory.Write32(sp + 8u, ctx.R4);
            Memory.Write32(sp + 12u, ctx.R5);
            Memory.Write32(sp + 16u, ctx.R6);
            Memory.Write32(sp + 20u, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(sp, 6, true);
            ctx.R13 = sp_base - 24u;
            { uint __op1 = ctx.R0; uint __op2 = 0x00000000u; uint __res = unchecked(__op1 + __op2); ctx.C = __res < __op1; ctx.V = (int)(~(__op1 ^ __op2) & (__op1 ^ __res)) < 0; ctx.R1 = __res; }
            ctx.R0 = 0x00000000u;
            { uint __tmp = 0x00000000u; ctx.N = (int)__tmp < 0; ctx.Z = __tmp == 0; ctx.R4 = __tmp; }
            Cycles += CPUTiming.JumpCycles(0x02040244u, true);
            // The return address gets bit 0 set to mark Thumb state, and the active-call record
            // lets an unwind name where to resume.
            ctx.R14 = 0x0204051Du; PushActiveCall(0x0204051Cu); Funcs.FUN_02040244(ctx); PopActiveCall();
            // If a callee started an unwind that does not target this return point, this frame
            // exits too and is re-entered later through the resume table.
            if (IsUnwinding && !TryResumeAt(0x0204051Cu)) return;
            L0:
            Cycles += CPUTiming.FetchCycles(0x02040500u, 2, true) + CPUTiming.FetchCycles(0x02040520u, 4, true);
            Cycles += CPUTiming.ReadWordCycles(0x020405ACu);
            ctx.R0 = 0x021A4820u;
            // R4 is still zero here, so both 0x021A4820 and 0x021A4870 are cleared.
            Memory.Write32(ctx.R0, ctx.R4);
            Cycles += CPUTiming.ReadWordCycles(0x020405B0u);
            ctx.R0 = 0x021A4870u;
            Memory.Write32(ctx.R0, ctx.R4);
            Cycles += CPUTiming.JumpCycles(0x020249A8u, true);
            ctx.R14 = 0x02040529u; PushActiveCall(0x02040528u); Funcs.FUN_020249A8(ctx); PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02040528u)) return;
            L1:
            Cycles += CPUTiming.FetchCycles(0x02040520u, 3, true);
            Cycles += CPUTiming.ReadWordCycles(0x020405B4u);
            // R5 holds the polled halfword's address, R6 the bit-1 mask and R4 the bit-0 mask for
            // the loop below.
            ctx.R5 = 0x0212919Au;
            ctx.R6 = 0x00000002u;
            ctx.R4 = 0x00000001u;
            L2:
            Cycles += CPUTiming.FetchCycles(0x02040520u, 6, true);
            NoteBlock(ctx, 0x0204052Eu);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x0204052Eu);
            ctx.R1 = Loads.Halfword(ctx.R5 + 0u);
            { uint __res = ctx.R1; uint __op2 = 0x00000000u; uint __tmp = unchecked(__res + __op2); ctx.V = (int)(~(__res ^ __op2) & (__res ^ __tmp)) < 0; ctx.R0 = __tmp; }
            ctx.R0 = ctx.R0 & ctx.R4;
            ctx.R0 = ctx.R0 << 16;
            { uint __tmp = ctx.R0 >> 16; ctx.Z = __tmp == 0; ctx.C = (ctx.R0 & 0x8000u) != 0; ctx.R0 = __tmp; }
            // Bit 0 clear: go on to test bit 1 with the same loaded halfword in R1.
            if (ctx.Z) { Cycles += CPUTiming.JumpCycles(0x0204054Au, true); goto L5; }
            Cycles += CPUTiming.FetchCycles(0x02040520u, 3, true);
            ctx.R1 = 0x00000000u;
            // Bit 0 set: a zero is stored at the stack top as an extra argument and code 0x27 is
            // chosen.
            Memory.Write32(ctx.R13 + 0u, ctx.R1);
            ctx.R0 = 0x00000027u;
            L3:
            Cycles += CPUTiming.FetchCycles(0x02040540u, 4, true);
            NoteBlock(ctx, 0x02040540u);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x02040540u);
            // Both branches meet here with R0 = 0x27 or 0x28, R1 = 0 and a zero at [sp]. R2 = 0
            // and R3 = 0x10 complete the arguments for FUN_020CCAA0.
            ctx.R2 = 0x00000000u;
            { uint __tmp = 0x00000010u; ctx.N = (int)__tmp < 0; ctx.Z = __tmp == 0; ctx.R3 = __tmp; }
            Cycles += CPUTiming.JumpCycles(0x020CCAA0u, true);
            ctx.R14 = 0x02040549u; PushActiveCall(0x02040548u); Funcs.FUN_020CCAA0(ctx); PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02040548u)) return;
            L4:
            Cycles += CPUTiming.FetchCycles(0x02040540u, 1, true);
            // The poll loop is left only through this path.
            Cycles += CPUTiming.JumpCycles(0x02040566u, true);
            goto L9;
            L5:
            Cycles += CPUTiming.FetchCycles(0x02040540u, 5, true);
            { uint __op1 = ctx.R1; uint __op2 = 0x00000000u; uint __res = unchecked(__op1 + __op2); ctx.V = (int)(~(__op1 ^ __op2) & (__op1 ^ __res)) < 0; ctx.R0 = __res; }
            // R1 still holds the loaded halfword, masked here with R6 (2).
            ctx.R0 = ctx.R0 & ctx.R6;
            ctx.R0 = ctx.R0 << 16;
            { uint __tmp = ctx.R0 >> 16; ctx.N = (int)__tmp < 0; ctx.Z = __tmp == 0; ctx.C = (ctx.R0 & 0x8000u) != 0; ctx.R0 = __tmp; }
            // Bit 1 clear: neither bit is set, so fall into the wait path. Bit 1 set: the same
            // setup as bit 0 but with code 0x28. Bit 0 is tested first and wins when both are set.
            if (ctx.Z) { Cycles += CPUTiming.JumpCycles(0x0204055Cu, true); }
            else { Cycles += CPUTiming.FetchCycles(0x02040540u, 4, true); ctx.R1 = 0x00000000u; Memory.Write32(ctx.R13 + 0u, ctx.R1); ctx.R0 = 0x00000028u; Cycles += CPUTiming.JumpCycles(0x02040540u, true); goto L3; }
            L6:
            Cycles += CPUTiming.FetchCycles(0x02040540u, 2, true);
            // The wait path calls FUN_02085FFC and FUN_020249A8, then polls the halfword again.
            Cycles += CPUTiming.JumpCycles(0x02085FFCu, true);
            ctx.R14 = 0x02040561u; PushActiveCall(0x02040560u); Funcs.FUN_02085FFC(ctx); PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02040560u)) return;
            L7:
            Cycles += CPUTiming.FetchCycles(0x02040560u, 2, true);
            Cycles += CPUTiming.JumpCycles(0x020249A8u, true);
            ctx.R14 = 0x02040565u; PushActiveCall(0x02040564u); Funcs.FUN_020249A8(ctx); PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02040564u)) return;
            L8:
            Cycles += CPUTiming.FetchCycles(0x02040560u, 1, true);
            Cycles += CPUTiming.JumpCycles(0x0204052Eu, true);
            goto L2;
            L9:
            Cycles += CPUTiming.FetchCycles(0x02040560u, 9, true);
            Cycles += CPUTiming.ReadWordCycles(0x020405ACu);
            ctx.R0 = 0x021A4820u;
            // The word at 0x021A4820 becomes the default result.
            ctx.R4 = Loads.Word(ctx.R0);
            Cycles += CPUTiming.ReadWordCycles(0x020405B4u);
            ctx.R0 = 0x0212919Au;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 0x00000002u;
            ctx.R1 = ctx.R1 & ctx.R0;
            ctx.R1 = ctx.R1 << 16;
            { uint __tmp = ctx.R1 >> 16; ctx.N = (int)__tmp < 0; ctx.Z = __tmp == 0; ctx.C = (ctx.R1 & 0x8000u) != 0; ctx.R1 = __tmp; }
            if (ctx.Z) { Cycles += CPUTiming.JumpCycles(0x0204057Au, true); }
            else { Cycles += CPUTiming.FetchCycles(0x02040560u, 1, true); { uint __op1 = ctx.R0; uint __op2 = 0x00000003u; uint __tmp = unchecked(__op1 - __op2); ctx.N = (int)__tmp < 0; ctx.Z = __tmp == 0; ctx.C = __op1 >= __op2; ctx.V = (int)((__op1 ^ __op2) & (__op1 ^ __tmp)) < 0; ctx.R4 = __tmp; } }
            L10:
            Cycles += CPUTiming.FetchCycles(0x02040560u, 2, true);
            Cycles += CPUTiming.JumpCycles(0x020789B8u, true);
            ctx.R14 = 0x0204057Fu; PushActiveCall(0x0204057Eu); Funcs.FUN_020789B8(ctx); PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0204057Eu)) return;
            L11:
            Cycles += CPUTiming.FetchCycles(0x02040560u, 1, true) + CPUTiming.FetchCycles(0x02040580u, 4, true);
            // FUN_0203E43C receives R0 = 1 and R1 = 1 - 2 = 0xFFFFFFFF.
            ctx.R5 = 0x00000001u;
            ctx.R0 = 0x00000001u;
            { uint __op1 = ctx.R5; uint __op2 = 0x00000002u; uint __tmp = unchecked(__op1 - __op2); ctx.N = (int)__tmp < 0; ctx.Z = __tmp == 0; ctx.C = __op1 >= __op2; ctx.V = (int)((__op1 ^ __op2) & (__op1 ^ __tmp)) < 0; ctx.R1 = __tmp; }
            Cycles += CPUTiming.JumpCycles(0x0203E43Cu, true);
            ctx.R14 = 0x02040589u; PushActiveCall(0x02040588u); Funcs.FUN_0203E43C(ctx); PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02040588u)) return;
            L12:
            Cycles += CPUTiming.FetchCycles(0x02040580u, 3, true);
            // With R5 still 1, the comparison value is 0xFFFFFFFF. A result of 0xFFFFFFFF from the
            // bit-1 case therefore skips the FUN_02025A28 call.
            ctx.R0 = unchecked(ctx.R5 - 0x00000002u);
            { uint __tmp = unchecked(ctx.R4 - ctx.R0); ctx.Z = __tmp == 0; }
            if (!ctx.Z) Cycles += CPUTiming.JumpCycles(0x02040590u, true);
            else { Cycles += CPUTiming.FetchCycles(0x02040580u, 1, true); Cycles += CPUTiming.JumpCycles(0x020405A6u, true); goto L14; }
            L13:
            Cycles += CPUTiming.FetchCycles(0x02040580u, 8, true) + CPUTiming.FetchCycles(0x020405A0u, 3, true);
            Cycles += CPUTiming.ReadWordCycles(0x020405ACu);
            ctx.R2 = 0x021A4820u;
            Cycles += CPUTiming.ReadWordCycles(0x020405B8u);
            ctx.R1 = 0x021A0BCCu;
            ctx.R3 = Loads.Word(ctx.R2);
            Cycles += CPUTiming.ReadWordCycles(0x020405BCu);
            ctx.R2 = 0x0219F7F4u;
            ctx.R0 = 0x0000000Du;
            // The byte at 0x0219F7F4 plus the word at 0x021A4820 is sign-extended and scaled by
            // 0x70 bytes. For example, byte 2 gives R2 = 0xE0, and byte -1 gives R2 = 0xFFFFFF90.
            ctx.R3 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R3);
            ctx.R2 = 0x00000070u;
            { uint __tmp = ctx.R3 * ctx.R2; ctx.R2 = __tmp; }
            { uint __op1 = ctx.R1; uint __op2 = ctx.R2; uint __tmp = unchecked(__op1 + __op2); ctx.N = (int)__tmp < 0; ctx.Z = __tmp == 0; ctx.C = __tmp < __op1; ctx.V = (int)((__op1 ^ __tmp) & (__op2 ^ __tmp)) < 0; ctx.R1 = __tmp; }
            Cycles += CPUTiming.JumpCycles(0x02025A28u, true);
            ctx.R14 = 0x020405A7u; PushActiveCall(0x020405A6u); Funcs.FUN_02025A28(ctx); PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020405A6u)) return;
L14:
            uint __pc;
            do
            {
                // The epilogue copies R4 into R0 as the return value, setting flags from it.
                Cycles += 1 + CPUTiming.FetchCycles(0x020405A0u, 2, true);
                { uint __op1 = ctx.R4; uint __op2 = 0x00000000u; uint __tmp = unchecked(__op1 + __op2); ctx.N = (int)__tmp < 0; ctx.Z = __tmp == 0; ctx.C = __tmp < __op1; ctx.V = (int)((__op1 ^ __tmp) & (__op2 ^ __tmp)) < 0; ctx.R0 = __tmp; }
                { uint __sp = ctx.R13; ctx.R2 = Memory.Read32(__sp + 0u); ctx.R3 = Memory.Read32(__sp + 4u); ctx.R4 = Memory.Read32(__sp + 8u); ctx.R5 = Memory.Read32(__sp + 12u); ctx.R6 = Memory.Read32(__sp + 16u); __pc = Memory.Read32(__sp + 20u); Cycles -= CPUTiming.SequentialSaving(__sp, 6, false); ctx.R13 = __sp + 24u; }
                Cycles += CPUTiming.JumpCycles(__pc, thumb: (__pc & 1u) != 0);
                // The usual case: the popped address is the caller's return point.
                if ((__pc & ~1u) == ret_lr) goto L15;
                // Popped addresses that land on a block start in this routine jump back into its
                // body.
                switch (__pc & ~1u)
                {
                    case 0x0204052Eu: goto L2;
                    case 0x02040540u: goto L3;
                    case 0x0204054Au: goto L5;
                    case 0x0204055Cu: goto L6;
                    case 0x02040566u: goto L9;
                    case 0x0204057Au: goto L10;
                    case 0x02040590u: goto L13;
                    // 0x020405A6 is the epilogue itself, so the pop is run again.
                    case 0x020405A6u: continue;
                }
                break;
            } while (true);
            // An address from 0x02040512 through 0x020405BF that has no label above cannot be
            // entered and raises JumpError.
            if (((__pc & ~1u) - 0x02040512u) < 174u) throw JumpError("FUN_02040510", 0x020405A8u, __pc);
            { uint __retthumb = ctx.R14; IndirectJump(ctx, __pc); TailJump(ctx, __retthumb, ret_lr); }
            // Bit 0 of the popped address selects Thumb or ARM state by writing CPSR bit 5.
            L15:
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (((__pc & 1u) << 5)), 0xFF);
        }
    }
}
