/*
 * Runs the guest ARM7 Thumb routine at 0x038032bc on the registers in RecompContext and charges
 * each block's cycles to N.Scheduler. It takes a 32-bit word in R0: bit 25 clears a 16-entry
 * halfword table, bits 16–19 pick the slot that receives R0's low half, and bit 24 decides whether
 * to go on. Going on, it reads a halfword from the block at Word(0x03803440), takes its high byte
 * as a code that must be 0x40..0x43, and dispatches through a jump table. Each of the four
 * handlers checks or updates a state word at offset 0x20 of that block and calls helpers. Normal
 * exits are tail jumps, and a pending resume re-enters at the matching call's return site.
 */
using LibRecomp;
using LibRecomp.ARM7;
using static LibRecomp.ARM7.Recomp;

using N = NTRModern.ARM7;
using M = NTRModern.ARM7.Memory;
using static LibRecomp.ARM7.Loads;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Expects R0 to hold the command word, R13 a usable stack pointer and R14 the return
        /// address; R4, R5, R6 and R14 are saved in a new frame.
        /// </summary>
        public static void FUN_038032BC(RecompContext ctx)
        {
            #line 1 "ARM7 function FUN_038032BC at 0x038032bc"
            NoteEntry(0x038032bc);
            // Clears bit 0, the Thumb marker, so R14 = 0x02001235 gives 0x02001234; every TailJump
            // below receives this value.
            uint returnTarget = ctx.R14 & 0xfffffffe;

            // Each TakePendingResume tests one return-site address, and a match jumps straight to
            // the code after that call, skipping the prologue and every earlier step.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x038032cc)) goto L0;
                if (TakePendingResume(0x038032d6)) goto L1;
                if (TakePendingResume(0x038032ee)) goto L2;
                if (TakePendingResume(0x03803308)) goto L3;
                if (TakePendingResume(0x0380331c)) goto L4;
                if (TakePendingResume(0x0380332a)) goto L5;
                if (TakePendingResume(0x03803336)) goto L6;
                if (TakePendingResume(0x03803342)) goto L7;
                if (TakePendingResume(0x0380334a)) goto L8;
                if (TakePendingResume(0x03803366)) goto L9;
                if (TakePendingResume(0x03803368)) goto L10;
                if (TakePendingResume(0x0380337a)) goto L11;
                if (TakePendingResume(0x03803388)) goto L12;
                if (TakePendingResume(0x0380338e)) goto L13;
                if (TakePendingResume(0x038033a4)) goto L14;
                if (TakePendingResume(0x038033aa)) goto L15;
                if (TakePendingResume(0x038033b8)) goto L16;
                if (TakePendingResume(0x038033c0)) goto L17;
                if (TakePendingResume(0x038033ca)) goto L18;
                if (TakePendingResume(0x038033ce)) goto L19;
                if (TakePendingResume(0x038033d4)) goto L20;
                if (TakePendingResume(0x038033e4)) goto L21;
                if (TakePendingResume(0x038033ea)) goto L22;
                if (TakePendingResume(0x038033f0)) goto L23;
                if (TakePendingResume(0x038033fc)) goto L24;
                if (TakePendingResume(0x03803400)) goto L25;
                if (TakePendingResume(0x03803406)) goto L26;
                if (TakePendingResume(0x0380340a)) goto L27;
                if (TakePendingResume(0x03803426)) goto L28;
            }

            // Each block charges its cycles, notes its address, and runs scheduled events once
            // Cycles reaches NextEvent, so events are handled between blocks.
            N.Scheduler.Cycles += 10;
            NoteBlock(ctx, 0x038032bc);
            if (N.Scheduler.Cycles >= N.Scheduler.NextEvent) HandleEvents(ctx, 0x038032bc);

            // Opens a 16-byte frame with the lowest register at the lowest address. Nothing here
            // restores R13, so each normal exit leaves this frame for the tail-jumped routine.
            ctx.R13 = ctx.R13 - 0x10;

            M.Write32(ctx.R13, ctx.R4);
            M.Write32(ctx.R13 + 0x4, ctx.R5);
            M.Write32(ctx.R13 + 0x8, ctx.R6);
            M.Write32(ctx.R13 + 0xc, ctx.R14);

            // Subtracts the saving SequentialSaving reports for four back-to-back stores at R13
            // from the flat block charge.
            N.Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4);

            // R1 becomes 0x02000000, a mask for bit 25. R0 = 0x02000000 runs the clearing loop; R0
            // = 0x01030001 jumps straight to L1.
            ctx.R1 = 0x2;
            ctx.R1 = (ctx.R1 << 24);

            uint test_038032bc = ctx.R1 & ctx.R0;
            ctx.Z = (test_038032bc == 0);
            if (ctx.Z)
            {
                N.Scheduler.Cycles += 4;
                goto L1;
            }
            N.Scheduler.Cycles += 8;

            // R4 is the counter, R3 the zero to store, and R1 the table base read from the word at
            // 0x0380343c.
            ctx.R4 = 0;

            ctx.R1 = Word(0x0380343c);
            ctx.R3 = ctx.R4;

            L0:
            while (true)
            {
                N.Scheduler.Cycles += 10;
                NoteBlock(ctx, 0x038032cc);
                if (N.Scheduler.Cycles >= N.Scheduler.NextEvent) HandleEvents(ctx, 0x038032cc);

                // Stores zero at base + 2*R4, then increments. The signed compare with 16 breaks
                // once N equals V, that is R4 >= 16, so offsets 0 to 30 are cleared: 16 halfwords.
                // The +4 after the test is the branch back.
                ctx.R2 = ctx.R4 << 1;
                ctx.R4 = ctx.R4 + 0x1;
                M.Write16(ctx.R1 + ctx.R2, (ushort)(ctx.R3));
                uint val_1_038032cc = ctx.R4;
                uint val_2_038032cc = 0x10;
                uint result_038032cc = val_1_038032cc - val_2_038032cc;
                ctx.N = ((int)result_038032cc < 0);
                ctx.V = ((int)((val_1_038032cc ^ val_2_038032cc) &
                    (val_1_038032cc ^ result_038032cc)) < 0);
                if (ctx.N == ctx.V) break;
                N.Scheduler.Cycles += 4;
            }

            L1:
            N.Scheduler.Cycles += 24;

            // Bits 16–19 give an index 0..15, doubled into a byte offset, so the store lands
            // inside the 16 halfwords the loop clears. For R0 = 0x0103ABCD the index is 3 and
            // 0xABCD goes to base+6.
            ctx.R1 = 0xf;
            ctx.R1 = (ctx.R1 << 16);
            ctx.R1 = ctx.R1 & ctx.R0;
            ctx.R1 = ctx.R1 >> 16;

            ctx.R2 = ctx.R1 << 1;
            ctx.R1 = Word(0x0380343c);

            M.Write16(ctx.R1 + ctx.R2, (ushort)(ctx.R0));

            // The carry copies bit 8 of 1, which is zero. Bit 24 of R0 then decides: clear
            // tail-jumps to FUN_03803434, set continues with R1 still 0x01000000, which L8 uses.
            ctx.R1 = 0x1;
            uint shifted_038032d6 = ctx.R1 << 24;
            ctx.C = (ctx.R1 & 0x100) != 0;
            ctx.R1 = shifted_038032d6;

            uint test_038032d6 = ctx.R0 & ctx.R1;
            ctx.N = ((int)(test_038032d6) < 0);
            ctx.Z = (test_038032d6 == 0);
            if (!ctx.Z)
            {
                N.Scheduler.Cycles += 4;
            }
            else
            {
                N.Scheduler.Cycles += 2;
                N.Scheduler.Cycles += 4;
                // R14 is read before the callee runs and passed with returnTarget to TailJump; the
                // return ends this path.
                uint _ret_0x038032d6 = ctx.R14;
                Funcs.FUN_03803434(ctx);
                TailJump(ctx, _ret_0x038032d6, returnTarget);
                return;
            }

            L2:
            N.Scheduler.Cycles += 28;

            // R5 gets the high byte of the halfword at R4 by masking with 0xff00, shifting up 8
            // and down 16, while R3 keeps the whole halfword. For 0x4205, R5 = 0x42. R6 keeps
            // 0xff00 for L20 and L27.
            ctx.R4 = Word(0x03803440);
            ctx.R6 = 0xff;
            ctx.R3 = Halfword(ctx.R4);
            ctx.R6 = ctx.R6 << 8;

            ctx.R0 = ctx.R3;
            ctx.R0 = ctx.R0 & ctx.R6;
            ctx.R0 = ctx.R0 << 8;
            ctx.R5 = ctx.R0 >> 16;

            ctx.R0 = ctx.R5;
            // R5 - 0x40 is compared unsigned with 3, so only 0x40–0x43 give 0..3 and pass. Other
            // codes take the HI branch to FUN_0380342C; 0x3F wraps to 0xFFFFFFFF and also exits.
            ctx.R0 = ctx.R0 - 0x40;

            uint val_1_038032ee = ctx.R0;
            uint val_2_038032ee = 0x3;
            uint result_038032ee = val_1_038032ee - val_2_038032ee;
            ctx.N = ((int)result_038032ee < 0);
            ctx.Z = (result_038032ee == 0);
            ctx.C = val_1_038032ee >= val_2_038032ee;
            ctx.V = ((int)((val_1_038032ee ^ val_2_038032ee) &
                (val_1_038032ee ^ result_038032ee)) < 0);
            if (!ctx.C || ctx.Z)
            {
                N.Scheduler.Cycles += 4;
            }
            else
            {
                N.Scheduler.Cycles += 2;
                N.Scheduler.Cycles += 4;
                uint _ret_0x038032ee = ctx.R14;
                Funcs.FUN_0380342C(ctx);
                TailJump(ctx, _ret_0x038032ee, returnTarget);
                return;
            }
            L3:

            N.Scheduler.Cycles += 14;

            // The entry address is 0x0380330e + 2*index + 6, so index 2 reads the halfword at
            // 0x03803318. The value is sign-extended and added to 0x03803316 to give the handler
            // address.
            ctx.R0 = ctx.R0 + ctx.R0;
            ctx.R0 = ctx.R0 + 0x380330e;
            ctx.R0 = Halfword(ctx.R0 + 0x6);
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = (uint)((int)ctx.R0 >> 16);

            // The computed branch is charged by JumpCycles. Only the four listed targets are
            // accepted; anything else throws SwitchError with this function's name and the table
            // site.
            uint _jump_0x03803316 = 0x03803316 + ctx.R0;
            N.Scheduler.Cycles += CPUTiming.JumpCycles(_jump_0x03803316, thumb: true);
            switch (_jump_0x03803316 & ~1u)
            {
                case 0x0380331c:
                    goto L4;
                case 0x03803342:
                    goto L7;
                case 0x038033b8:
                    goto L16;
                case 0x038033e4:
                    goto L21;
                default:
                    throw SwitchError("FUN_038032BC", 0x03803312, _jump_0x03803316);
            }
            L4:

            N.Scheduler.Cycles += 14;

            // R3's low byte, from shifting up and down by 24, is the fourth argument, so
            // FUN_03801AA8 gets R0 = 2, R1 = code, R2 = 1, R3 = low byte. Flags follow the Thumb
            // instructions, and no branch reads them before Z is set again.
            ctx.R3 = ctx.R3 << 24;
            ctx.R0 = 0x2;

            uint val_1_0380331c = ctx.R5;
            uint val_2_0380331c = 0x0;
            uint result_0380331c = val_1_0380331c + val_2_0380331c;
            ctx.V = ((int)((val_1_0380331c ^ result_0380331c) &
                (val_2_0380331c ^ result_0380331c)) < 0);
            ctx.R1 = result_0380331c;
            ctx.R2 = 0x1;

            uint shifted_0380331c = ctx.R3 >> 24;
            ctx.N = ((int)(shifted_0380331c) < 0);
            ctx.Z = (shifted_0380331c == 0);
            ctx.C = (ctx.R3 & 0x800000) != 0;
            ctx.R3 = shifted_0380331c;

            N.Scheduler.Cycles += 4;
            // R14 is the return address with bit 0 set, one past the L5 site 0x0380332a. If an
            // unwind is under way and TryResumeAt cannot resume at this site, the function returns
            // at once.
            ctx.R14 = 0x0380332b;

            PushActiveCall(0x0380332a);
            Funcs.FUN_03801AA8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0380332a)) return;

            L5:
            N.Scheduler.Cycles += 4;

            uint test_0380332a = ctx.R0;

            // A nonzero result skips to L6. Zero first calls FUN_038019E8 with R0 = code and R1 =
            // 4, and both paths reach L6.
            ctx.Z = (test_0380332a == 0);
            if (!ctx.Z)
            {
                N.Scheduler.Cycles += 4;
            }
            else
            {
                N.Scheduler.Cycles += 8;

                uint val_1_0380332a = ctx.R5;
                uint val_2_0380332a = 0x0;
                uint result_0380332a = val_1_0380332a + val_2_0380332a;
                ctx.C = result_0380332a < val_1_0380332a;
                ctx.V = ((int)((val_1_0380332a ^ result_0380332a) &
                    (val_2_0380332a ^ result_0380332a)) < 0);
                ctx.R0 = result_0380332a;

                uint imm_0380332a = 0x4;
                ctx.N = ((int)(imm_0380332a) < 0);
                ctx.Z = (imm_0380332a == 0);
                ctx.R1 = imm_0380332a;

                N.Scheduler.Cycles += 4;
                ctx.R14 = 0x03803337;

                PushActiveCall(0x03803336);
                Funcs.FUN_038019E8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x03803336)) return;
            }
            L6:

            N.Scheduler.Cycles += 14;

            // Clears the halfword at the address stored at 0x03803444 and the 32-bit word 4 bytes
            // below it, then tail-jumps to FUN_03803434.
            ctx.R0 = Word(0x03803444);
            ctx.R1 = 0x0;

            M.Write16(ctx.R0, (ushort)(ctx.R1));

            uint val_1_03803336 = ctx.R0;
            uint val_2_03803336 = 0x4;
            uint result_03803336 = val_1_03803336 - val_2_03803336;
            ctx.N = ((int)result_03803336 < 0);
            ctx.Z = (result_03803336 == 0);
            ctx.C = val_1_03803336 >= val_2_03803336;
            ctx.V = ((int)((val_1_03803336 ^ val_2_03803336) &
                (val_1_03803336 ^ result_03803336)) < 0);
            ctx.R0 = result_03803336;

            M.Write32(ctx.R0, ctx.R1);

            N.Scheduler.Cycles += 4;
            uint _ret_0x03803336 = ctx.R14;
            Funcs.FUN_03803434(ctx);
            TailJump(ctx, _ret_0x03803336, returnTarget);
            return;
            L7:

            N.Scheduler.Cycles += 8;

            // This handler needs the state word at R4+0x20 to be zero; any other value goes to
            // L22.
            ctx.R0 = Word(ctx.R4 + 0x20);

            uint test_03803342 = ctx.R0;
            ctx.Z = (test_03803342 == 0);
            if (ctx.Z)
            {
                N.Scheduler.Cycles += 4;
            }
            else
            {
                N.Scheduler.Cycles += 2;
                N.Scheduler.Cycles += 4;
                goto L22;
            }
            L8:

            N.Scheduler.Cycles += 24;

            // Stores the request's low byte at R4+0x24. R0 becomes a 32-bit address from the
            // halfwords at +2 (high) and +4 (low), and R1 doubles from 0x01000000 to 0x02000000 as
            // the lower bound.
            ctx.R0 = ctx.R3 << 24;
            ctx.R0 = ctx.R0 >> 24;

            M.Write16(ctx.R4 + 0x24, (ushort)(ctx.R0));

            ctx.R0 = Halfword(ctx.R4 + 0x2);
            ctx.R1 = ctx.R1 << 1;
            ctx.R2 = ctx.R0 << 16;

            ctx.R0 = Halfword(ctx.R4 + 0x4);
            ctx.R0 = ctx.R0 | ctx.R2;

            // The start must lie in [0x02000000, 0x02400000), the upper bound being 9 << 22.
            // Either failure falls to L9 and then L25, so 0x02100000 passes and 0x02400000 fails.
            uint val_1_0380334a = ctx.R0;
            uint val_2_0380334a = ctx.R1;
            ctx.C = val_1_0380334a >= val_2_0380334a;
            if (!ctx.C)
            {
                N.Scheduler.Cycles += 4;
            }
            else
            {
                N.Scheduler.Cycles += 8;
                ctx.R1 = 0x9;
                ctx.R1 = ctx.R1 << 22;

                uint val_3_0380334a = ctx.R0;
                uint val_4_0380334a = ctx.R1;
                ctx.C = val_3_0380334a >= val_4_0380334a;
                if (!ctx.C)
                {
                    N.Scheduler.Cycles += 4;
                    goto L10;
                }
            }
            L9:
            N.Scheduler.Cycles += 2;
            N.Scheduler.Cycles += 4;
            goto L25;
            L10:

            N.Scheduler.Cycles += 20;

            // Saves the start at R4+0x28 and builds a length from +6 (high) and +8 (low). Start
            // plus length must not exceed 0x02400000: 0x023FF000 + 0x1000 passes, + 0x1001 goes to
            // L25.
            M.Write32(ctx.R4 + 0x28, ctx.R0);

            ctx.R2 = Halfword(ctx.R4 + 0x6);
            ctx.R3 = ctx.R2 << 16;

            ctx.R2 = Halfword(ctx.R4 + 0x8);
            ctx.R2 = ctx.R2 | ctx.R3;

            ctx.R0 = ctx.R0 + ctx.R2;

            uint val_1_03803368 = ctx.R0;
            uint val_2_03803368 = ctx.R1;
            uint result_03803368 = val_1_03803368 - val_2_03803368;
            ctx.Z = (result_03803368 == 0);
            ctx.C = val_1_03803368 >= val_2_03803368;
            ctx.V = ((int)((val_1_03803368 ^ val_2_03803368) &
                (val_1_03803368 ^ result_03803368)) < 0);
            if (!ctx.C || ctx.Z)
            {
                N.Scheduler.Cycles += 4;
            }
            else
            {
                N.Scheduler.Cycles += 2;
                N.Scheduler.Cycles += 4;
                goto L25;
            }
            L11:

            N.Scheduler.Cycles += 18;

            // Saves the length at R4+0x30, then passes a third value, built from +0xa and +0xc, to
            // static_1_0380344C.
            M.Write32(ctx.R4 + 0x30, ctx.R2);

            ctx.R0 = Halfword(ctx.R4 + 0xa);
            uint shifted_0380337a = ctx.R0 << 16;

            ctx.C = (ctx.R0 & 0x10000) != 0;
            ctx.R1 = shifted_0380337a;

            ctx.R0 = Halfword(ctx.R4 + 0xc);
            ctx.R0 = ctx.R0 | ctx.R1;

            ctx.N = ((int)(ctx.R0) < 0);
            ctx.Z = (ctx.R0 == 0);

            N.Scheduler.Cycles += 4;
            ctx.R14 = 0x03803389;

            PushActiveCall(0x03803388);
            Funcs.static_1_0380344C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x03803388)) return;

            L12:
            N.Scheduler.Cycles += 4;

            uint test_03803388 = ctx.R0;
            // A zero result from static_1_0380344C rejects the request through L25.
            ctx.Z = (test_03803388 == 0);
            if (!ctx.Z)
            {
                N.Scheduler.Cycles += 4;
            }
            else
            {
                N.Scheduler.Cycles += 2;
                N.Scheduler.Cycles += 4;
                goto L25;
            }
            L13:

            N.Scheduler.Cycles += 24;

            // Stores 0 at R4+0x2c and the low three bits of the byte at +0x24 into +0x26, so byte
            // 0x0D gives 5. FUN_03801AA8 then gets R0 = 2, R1 = code, R2 = 0.
            ctx.R6 = 0x0;

            M.Write32(ctx.R4 + 0x2c, ctx.R6);

            ctx.R1 = Halfword(ctx.R4 + 0x24);
            ctx.R0 = 0x7;
            ctx.R0 = ctx.R0 & ctx.R1;

            M.Write16(ctx.R4 + 0x26, (ushort)(ctx.R0));

            ctx.R0 = 0x2;

            uint val_1_0380338e = ctx.R5;
            uint val_2_0380338e = 0x0;
            uint result_0380338e = val_1_0380338e + val_2_0380338e;
            ctx.C = result_0380338e < val_1_0380338e;
            ctx.V = ((int)((val_1_0380338e ^ result_0380338e) &
                (val_2_0380338e ^ result_0380338e)) < 0);
            ctx.R1 = result_0380338e;

            uint imm_0380338e = 0x0;
            ctx.N = ((int)(imm_0380338e) < 0);
            ctx.Z = (imm_0380338e == 0);
            ctx.R2 = imm_0380338e;

            N.Scheduler.Cycles += 4;
            ctx.R14 = 0x038033a5;

            PushActiveCall(0x038033a4);
            Funcs.FUN_03801AA8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x038033a4)) return;

            L14:
            N.Scheduler.Cycles += 4;

            uint test_038033a4 = ctx.R0;

            // Zero goes to L19. Nonzero clears the halfword at Word(0x03803444) and the word below
            // it with R6 = 0, sets the state word to 1 and tail-jumps to FUN_03803434.
            ctx.Z = (test_038033a4 == 0);
            if (!ctx.Z)
            {
                N.Scheduler.Cycles += 4;
            }
            else
            {
                N.Scheduler.Cycles += 2;
                N.Scheduler.Cycles += 4;
                goto L19;
            }
            L15:

            N.Scheduler.Cycles += 16;

            ctx.R0 = Word(0x03803444);

            M.Write16(ctx.R0, (ushort)(ctx.R6));

            uint val_1_038033aa = ctx.R0;
            uint val_2_038033aa = 0x4;
            uint result_038033aa = val_1_038033aa - val_2_038033aa;
            ctx.C = val_1_038033aa >= val_2_038033aa;
            ctx.V = ((int)((val_1_038033aa ^ val_2_038033aa) &
                (val_1_038033aa ^ result_038033aa)) < 0);
            ctx.R0 = result_038033aa;

            M.Write32(ctx.R0, ctx.R6);

            uint imm_038033aa = 0x1;
            ctx.N = ((int)(imm_038033aa) < 0);
            ctx.Z = (imm_038033aa == 0);
            ctx.R0 = imm_038033aa;

            M.Write32(ctx.R4 + 0x20, ctx.R0);

            N.Scheduler.Cycles += 4;
            uint _ret_0x038033aa = ctx.R14;
            Funcs.FUN_03803434(ctx);
            TailJump(ctx, _ret_0x038033aa, returnTarget);
            return;
            L16:

            N.Scheduler.Cycles += 8;

            ctx.R0 = Word(ctx.R4 + 0x20);

            // Only Z is taken from R0 - 2, so this handler continues just when the state word is 2
            // and otherwise goes to L22.
            uint test_038033b8 = ctx.R0 - 0x2;
            ctx.Z = (test_038033b8 == 0);
            if (ctx.Z)
            {
                N.Scheduler.Cycles += 4;
            }
            else
            {
                N.Scheduler.Cycles += 2;
                N.Scheduler.Cycles += 4;
                goto L22;
            }
            L17:

            N.Scheduler.Cycles += 10;

            // Calls FUN_03801AA8 with R0 = 2, R1 = code, R2 = 0; a nonzero result goes to L20 and
            // zero falls into L19.
            ctx.R0 = 0x2;

            uint val_1_038033c0 = ctx.R5;
            uint val_2_038033c0 = 0x0;
            uint result_038033c0 = val_1_038033c0 + val_2_038033c0;
            ctx.C = result_038033c0 < val_1_038033c0;
            ctx.V = ((int)((val_1_038033c0 ^ result_038033c0) &
                (val_2_038033c0 ^ result_038033c0)) < 0);
            ctx.R1 = result_038033c0;

            uint imm_038033c0 = 0x0;
            ctx.N = ((int)(imm_038033c0) < 0);
            ctx.Z = (imm_038033c0 == 0);
            ctx.R2 = imm_038033c0;

            N.Scheduler.Cycles += 4;
            ctx.R14 = 0x038033cb;

            PushActiveCall(0x038033ca);
            Funcs.FUN_03801AA8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x038033ca)) return;

            L18:
            N.Scheduler.Cycles += 4;

            uint test_038033ca = ctx.R0;

            ctx.Z = (test_038033ca == 0);
            if (!ctx.Z)
            {
                N.Scheduler.Cycles += 4;
                goto L20;
            }
            L19:

            N.Scheduler.Cycles += 6;

            // Reached from L14 and L18 when FUN_03801AA8 returns zero; it tail-jumps to
            // static_1_03803430 with the code and 4.
            uint val_1_038033ce = ctx.R5;
            uint val_2_038033ce = 0x0;
            uint result_038033ce = val_1_038033ce + val_2_038033ce;
            ctx.C = result_038033ce < val_1_038033ce;
            ctx.V = ((int)((val_1_038033ce ^ result_038033ce) &
                (val_2_038033ce ^ result_038033ce)) < 0);
            ctx.R0 = result_038033ce;

            uint imm_038033ce = 0x4;
            ctx.N = ((int)(imm_038033ce) < 0);
            ctx.Z = (imm_038033ce == 0);
            ctx.R1 = imm_038033ce;

            N.Scheduler.Cycles += 4;
            uint _ret_0x038033ce = ctx.R14;
            Funcs.static_1_03803430(ctx);
            TailJump(ctx, _ret_0x038033ce, returnTarget);
            return;
            L20:

            N.Scheduler.Cycles += 20;

            // Sets the state word to 3, then clears bit 7 of the halfword at the address stored at
            // 0x03803448. R6 is still 0xff00, so adding 0x7f gives the mask 0xff7f: 0x00C3 becomes
            // 0x0043.
            ctx.R1 = Word(0x03803448);
            ctx.R0 = 0x3;

            M.Write32(ctx.R4 + 0x20, ctx.R0);

            ctx.R0 = Halfword(ctx.R1);

            uint val_1_038033d4 = ctx.R6;
            uint val_2_038033d4 = 0x7f;
            uint result_038033d4 = val_1_038033d4 + val_2_038033d4;
            ctx.C = result_038033d4 < val_1_038033d4;
            ctx.V = ((int)((val_1_038033d4 ^ result_038033d4) &
                (val_2_038033d4 ^ result_038033d4)) < 0);
            ctx.R6 = result_038033d4;

            ctx.R0 = ctx.R0 & ctx.R6;
            ctx.N = ((int)(ctx.R0) < 0);
            ctx.Z = (ctx.R0 == 0);

            M.Write16(ctx.R1, (ushort)(ctx.R0));

            N.Scheduler.Cycles += 4;
            uint _ret_0x038033d4 = ctx.R14;
            Funcs.FUN_03803434(ctx);
            TailJump(ctx, _ret_0x038033d4, returnTarget);
            return;
            L21:

            N.Scheduler.Cycles += 8;

            ctx.R0 = Word(ctx.R4 + 0x20);

            // A state word of 2 goes to L23; any other value falls into L22.
            uint val_1_038033e4 = ctx.R0;
            uint val_2_038033e4 = 0x2;
            uint result_038033e4 = val_1_038033e4 - val_2_038033e4;
            ctx.Z = (result_038033e4 == 0);
            ctx.V = ((int)((val_1_038033e4 ^ val_2_038033e4) &
                (val_1_038033e4 ^ result_038033e4)) < 0);
            if (ctx.Z)
            {
                N.Scheduler.Cycles += 4;
                goto L23;
            }
            L22:

            N.Scheduler.Cycles += 6;

            // Reached from L7, L16 and L21 when the state word is not what they need; it passes
            // the code and 3 to static_1_03803430.
            uint val_1_038033ea = ctx.R5;
            uint val_2_038033ea = 0x0;
            uint result_038033ea = val_1_038033ea + val_2_038033ea;
            ctx.C = result_038033ea < val_1_038033ea;
            ctx.V = ((int)((val_1_038033ea ^ result_038033ea) &
                (val_2_038033ea ^ result_038033ea)) < 0);
            ctx.R0 = result_038033ea;

            uint imm_038033ea = 0x3;
            ctx.N = ((int)(imm_038033ea) < 0);
            ctx.Z = (imm_038033ea == 0);
            ctx.R1 = imm_038033ea;

            N.Scheduler.Cycles += 4;
            uint _ret_0x038033ea = ctx.R14;
            Funcs.static_1_03803430(ctx);
            TailJump(ctx, _ret_0x038033ea, returnTarget);
            return;
            L23:

            N.Scheduler.Cycles += 16;

            // Rebuilds the address from +2 and +4 as L8 does and passes it to static_1_0380344C;
            // nonzero goes to L26 and zero falls into L25.
            ctx.R0 = Halfword(ctx.R4 + 0x2);
            uint shifted_038033f0 = ctx.R0 << 16;
            ctx.C = (ctx.R0 & 0x10000) != 0;
            ctx.R1 = shifted_038033f0;

            ctx.R0 = Halfword(ctx.R4 + 0x4);
            ctx.R0 = ctx.R0 | ctx.R1;

            ctx.N = ((int)(ctx.R0) < 0);
            ctx.Z = (ctx.R0 == 0);

            N.Scheduler.Cycles += 4;
            ctx.R14 = 0x038033fd;

            PushActiveCall(0x038033fc);
            Funcs.static_1_0380344C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x038033fc)) return;

            L24:
            N.Scheduler.Cycles += 4;

            uint val_1_038033fc = ctx.R0;
            uint val_2_038033fc = 0x0;
            uint result_038033fc = val_1_038033fc - val_2_038033fc;
            ctx.N = ((int)result_038033fc < 0);
            ctx.Z = (result_038033fc == 0);
            ctx.C = val_1_038033fc >= val_2_038033fc;
            ctx.V = ((int)((val_1_038033fc ^ val_2_038033fc) &
                (val_1_038033fc ^ result_038033fc)) < 0);
            if (!ctx.Z)
            {
                N.Scheduler.Cycles += 4;
                goto L26;
            }
            L25:

            N.Scheduler.Cycles += 6;

            // Shared by the range checks and the static_1_0380344C checks; it passes the code and
            // 2 to static_1_03803430.
            uint val_1_03803400 = ctx.R5;
            uint val_2_03803400 = 0x0;
            uint result_03803400 = val_1_03803400 + val_2_03803400;
            ctx.C = result_03803400 < val_1_03803400;
            ctx.V = ((int)((val_1_03803400 ^ result_03803400) &
                (val_2_03803400 ^ result_03803400)) < 0);
            ctx.R0 = result_03803400;

            uint imm_03803400 = 0x2;
            ctx.N = ((int)(imm_03803400) < 0);
            ctx.Z = (imm_03803400 == 0);
            ctx.R1 = imm_03803400;

            N.Scheduler.Cycles += 4;
            uint _ret_0x03803400 = ctx.R14;
            Funcs.static_1_03803430(ctx);
            TailJump(ctx, _ret_0x03803400, returnTarget);
            return;
            L26:

            N.Scheduler.Cycles += 4;

            // No argument registers are set before this call, and its R0 is not read afterwards,
            // because L27 and L28 load what they use.
            N.Scheduler.Cycles += 4;
            ctx.R14 = 0x0380340b;

            PushActiveCall(0x0380340a);
            Funcs.FUN_037FE740(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0380340a)) return;

            L27:
            N.Scheduler.Cycles += 36;

            // Clears bit 7 with mask 0xff7f as L20 does, then writes the halfword from R4+0x34 two
            // bytes below that address. Next, the halfword from +0x36 ORed with 0xc0 is written
            // back to the address itself, so 0x0005 becomes 0x00C5 and replaces the masked value.
            ctx.R1 = Word(0x03803448);
            ctx.R6 = ctx.R6 + 0x7f;
            ctx.R2 = Halfword(ctx.R1);
            ctx.R2 = ctx.R2 & ctx.R6;

            M.Write16(ctx.R1, (ushort)(ctx.R2));

            ctx.R3 = Halfword(ctx.R4 + 0x34);

            uint val_1_0380340a = ctx.R1;
            uint val_2_0380340a = 0x2;
            uint result_0380340a = val_1_0380340a - val_2_0380340a;
            ctx.C = val_1_0380340a >= val_2_0380340a;
            ctx.V = ((int)((val_1_0380340a ^ val_2_0380340a) &
                (val_1_0380340a ^ result_0380340a)) < 0);
            ctx.R2 = result_0380340a;

            M.Write16(ctx.R2, (ushort)(ctx.R3));

            ctx.R3 = Halfword(ctx.R4 + 0x36);
            ctx.R2 = 0xc0;
            ctx.R2 = ctx.R2 | ctx.R3;
            ctx.N = ((int)(ctx.R2) < 0);
            ctx.Z = (ctx.R2 == 0);

            M.Write16(ctx.R1, (ushort)(ctx.R2));

            N.Scheduler.Cycles += 4;
            // After FUN_037FE74C, L28 passes the code and 0 to static_1_03803430, the only exit
            // here that passes 0.
            ctx.R14 = 0x03803427;

            PushActiveCall(0x03803426);
            Funcs.FUN_037FE74C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x03803426)) return;

            L28:
            N.Scheduler.Cycles += 6;

            uint val_1_03803426 = ctx.R5;
            uint val_2_03803426 = 0x0;
            uint result_03803426 = val_1_03803426 + val_2_03803426;
            ctx.C = result_03803426 < val_1_03803426;
            ctx.V = ((int)((val_1_03803426 ^ result_03803426) &
                (val_2_03803426 ^ result_03803426)) < 0);
            ctx.R0 = result_03803426;

            uint imm_03803426 = 0x0;
            ctx.N = ((int)(imm_03803426) < 0);
            ctx.Z = (imm_03803426 == 0);
            ctx.R1 = imm_03803426;

            N.Scheduler.Cycles += 4;
            uint _ret_0x03803426 = ctx.R14;
            Funcs.static_1_03803430(ctx);
            TailJump(ctx, _ret_0x03803426, returnTarget);
            return;
        }
    }
}
