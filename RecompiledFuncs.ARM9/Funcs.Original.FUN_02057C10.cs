/*
 * Runs a fixed guest ARM routine against the emulated CPU state in ctx: it saves R3–R7 and LR on
 * the guest stack, makes a chain of guest calls, then pops the frame and returns to the saved
 * address. Each call site is preceded by a cycle charge and followed by a label, so a resumed run
 * can jump straight back into the middle of the sequence. Between calls it does read-modify-write
 * updates on memory-mapped words and halfwords and passes stack arguments through a 32-byte local
 * area. Callees read and write the same ctx registers, so values the routine keeps across calls
 * live only in R4–R7 and the stack.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// ctx carries the guest registers R0–R14 and the N, Z, C and V flags; on entry R13 is the
        /// guest stack pointer and R14 the return address. Callees receive their arguments in R0–R3
        /// and at [R13], and hand results back in R0.
        /// </summary>
        public static void FUN_02057C10(RecompContext ctx)
        {
            NoteEntry(0x02057C10);
            // The entry return address with bit 0 cleared is kept so the popped return address can
            // be compared with it at the end; only a mismatch takes the indirect-jump path.
            uint @as = ctx.R14 & 0xFFFFFFFEu;
            // When a resume is pending, each call-site address is offered in turn, and the first
            // one TakePendingResume accepts jumps to the label just after that call, skipping the
            // prologue and every earlier step.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x02057C24)) goto L0;
                if (TakePendingResume(0x02057C2E)) goto L1;
                if (TakePendingResume(0x02057C32)) goto L2;
                if (TakePendingResume(0x02057C38)) goto L3;
                if (TakePendingResume(0x02057C74)) goto L4;
                if (TakePendingResume(0x02057C82)) goto L5;
                if (TakePendingResume(0x02057C8E)) goto L6;
                if (TakePendingResume(0x02057CAA)) goto L7;
                if (TakePendingResume(0x02057CB8)) goto L8;
                if (TakePendingResume(0x02057CC2)) goto L9;
                if (TakePendingResume(0x02057CD0)) goto L10;
                if (TakePendingResume(0x02057CDC)) goto L11;
                if (TakePendingResume(0x02057CE6)) goto L12;
                if (TakePendingResume(0x02057D02)) goto L13;
                if (TakePendingResume(0x02057D10)) goto L14;
                if (TakePendingResume(0x02057D1E)) goto L15;
                if (TakePendingResume(0x02057D3A)) goto L16;
                if (TakePendingResume(0x02057D4E)) goto L17;
                if (TakePendingResume(0x02057D72)) goto L18;
                if (TakePendingResume(0x02057D8C)) goto L19;
                if (TakePendingResume(0x02057DAE)) goto L20;
                if (TakePendingResume(0x02057DB8)) goto L21;
                if (TakePendingResume(0x02057DC8)) goto L22;
                if (TakePendingResume(0x02057DCE)) goto L23;
                if (TakePendingResume(0x02057DF8)) goto L24;
            }

            // Charges the fetch cost of the prologue instructions before any work is done; later
            // blocks add their own fetch and literal-read costs the same way.
            Cycles += FetchCycles(0x02057C00, 8, true) + FetchCycles(0x02057C20, 2, true);
            NoteBlock(ctx, 0x02057C10);
            // Scheduled events get a chance to run once the accumulated cycle count reaches
            // NextEvent, before the frame is pushed.
            if (Cycles >= NextEvent)
                HandleEvents(ctx, 0x02057C10);

            uint _sp = ctx.R13;
            // Six words are pushed below the stack pointer with R3 at the lowest address and LR at
            // the top; the epilogue reads them back in the same order from the same offsets.
            uint _frame = _sp - 24;
            Write32(_frame, ctx.R3);
            Write32(_frame + 4, ctx.R4);
            Write32(_frame + 8, ctx.R5);
            Write32(_frame + 12, ctx.R6);
            Write32(_frame + 16, ctx.R7);
            Write32(_frame + 20, ctx.R14);
            // Six consecutive stores cost less than six separate ones, so a saving is taken back
            // off the cycle count.
            Cycles -= SequentialSaving(_frame, 6, true);
            ctx.R13 = _sp - 24;
            // Reserves 32 bytes of locals: [R13] through [R13+12] hold outgoing stack arguments,
            // [R13+16] holds a value reused after later calls, and [R13+20] onward is a buffer
            // whose address is passed to callees.
            ctx.R13 = ctx.R13 - 32;
            Cycles += ReadWordCycles(0x02057E00);
            ctx.R6 = 0x02121CF4;
            ctx.R1 = 0;
            {uint _a = ctx.R6, _b = 0, _s = _a + _b; ctx.C = _s < _a; ctx.V = (((_a ^ _s) & (_b ^ _s)) >> 31) != 0; ctx.R0 = _s;}
            ctx.R2 = 11;
            ctx.R5 = 0;
            // Loads 11 and sets N and Z from it, so N becomes false and Z becomes false; R4 keeps
            // the 11 until it is shifted into a stack argument in the L3 block.
            if ((uint)(ctx.R4 = 11) >> 31 != 0) { ctx.N = true; } else ctx.N = false; if (ctx.R4 == 0) ctx.Z = true; else ctx.Z = false;
            Cycles += JumpCycles(0x020250F0, true);
            // The return address is the call site plus one; the set low bit marks a Thumb return.
            ctx.R14 = 0x02057C25;
            PushActiveCall(0x02057C24);
            Funcs.FUN_020250F0(ctx);
            PopActiveCall();
            // If a callee began unwinding, this site is offered as a resume point; when
            // TryResumeAt refuses it, the method returns at once and leaves the rest undone.
            if (IsUnwinding) { if (!TryResumeAt(0x02057C24)) return; }

L0:
            Cycles += FetchCycles(0x02057C20, 5, true);
            Cycles += ReadWordCycles(0x02057E04);
            ctx.R1 = 0x020FF678;
            {uint _a = ctx.R6, _b = 0, _s = _a + _b; ctx.C = _s < _a; ctx.V = (((_a ^ _s) & (_b ^ _s)) >> 31) != 0; ctx.R0 = _s;}
            if ((uint)(ctx.R2 = 5) >> 31 != 0) { ctx.N = true; } else ctx.N = false; if (ctx.R2 == 0) ctx.Z = true; else ctx.Z = false;
            Cycles += JumpCycles(0x0202513C, true);
            ctx.R14 = 0x02057C2F;
            PushActiveCall(0x02057C2E);
            Funcs.FUN_0202513C(ctx);
            PopActiveCall();
            if (IsUnwinding) { if (!TryResumeAt(0x02057C2E)) return; }

L1:
            Cycles += FetchCycles(0x02057C20, 2, true);
            Cycles += JumpCycles(0x02002840, true);
            ctx.R14 = 0x02057C33;
            PushActiveCall(0x02057C32);
            Funcs.FUN_02002840(ctx);
            PopActiveCall();
            if (IsUnwinding) { if (!TryResumeAt(0x02057C32)) return; }

L2:
            Cycles += FetchCycles(0x02057C20, 3, true);
            // Sets R0 to 96 as the only argument set up for this call; N and Z are both cleared.
            if ((uint)(ctx.R0 = 96) >> 31 != 0) { ctx.N = true; } else ctx.N = false; if (ctx.R0 == 0) ctx.Z = true; else ctx.Z = false;
            Cycles += JumpCycles(0x020023B8, true);
            ctx.R14 = 0x02057C39;
            PushActiveCall(0x02057C38);
            Funcs.FUN_020023B8(ctx);
            PopActiveCall();
            if (IsUnwinding) { if (!TryResumeAt(0x02057C38)) return; }

L3:
            Cycles += FetchCycles(0x02057C20, 4, true) + FetchCycles(0x02057C40, 16, true) + FetchCycles(0x02057C60, 10, true);
            Cycles += ReadWordCycles(0x02057E08);
            // The following block edits four consecutive halfwords starting at this address,
            // clearing the low two bits of each and setting them to 3, 2, 1 and 0 in turn.
            ctx.R0 = 0x04000008;
            ctx.R2 = 3;
            ctx.R1 = Halfword(ctx.R0);
            ctx.R7 = 3;
            ctx.R6 = 1;
            // With R2 = 3, a halfword 0x1F42 becomes 0x1F40 after the mask and 0x1F43 after OR-ing
            // in R7 = 3.
            ctx.R1 = ctx.R1 & ~ctx.R2;
            ctx.R1 = ctx.R1 | ctx.R7;
            Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R3 = Halfword(ctx.R0 + 2);
            ctx.R1 = 2;
            ctx.R3 = ctx.R3 & ~ctx.R2;
            ctx.R1 = ctx.R1 | ctx.R3;
            Write16(ctx.R0 + 2, (ushort)ctx.R1);
            ctx.R1 = Halfword(ctx.R0 + 4);
            // R3 = 1 << 15 = 0x8000 is not overwritten before the call, so it reaches the callee
            // as its fourth argument.
            ctx.R3 = ctx.R6 << 15;
            ctx.R1 = ctx.R1 & ~ctx.R2;
            ctx.R1 = ctx.R1 | ctx.R6;
            Write16(ctx.R0 + 4, (ushort)ctx.R1);
            ctx.R1 = Halfword(ctx.R0 + 6);
            ctx.R1 = ctx.R1 & ~ctx.R2;
            Write16(ctx.R0 + 6, (ushort)ctx.R1);
            // 11 << 9 = 5632 is stored at [R13] as the callee's first stack argument.
            ctx.R0 = ctx.R4 << 9;
            ctx.R2 = 96;
            Cycles += ReadWordCycles(0x02057E0C);
            ctx.R4 = 0x02195CFC;
            Write32(ctx.R13, ctx.R0);
            {uint _a = ctx.R4, _b = 0, _s = _a + _b; ctx.V = (((_a ^ _s) & (_b ^ _s)) >> 31) != 0; ctx.R0 = _s;}
            ctx.R1 = 0;
            {uint _s = ctx.R2 << 20; ctx.N = (_s >> 31) != 0; ctx.Z = _s == 0; ctx.C = (ctx.R2 & 4096) != 0; ctx.R2 = _s;}
            Cycles += JumpCycles(0x02058178, true);
            ctx.R14 = 0x02057C75;
            PushActiveCall(0x02057C74);
            Funcs.FUN_02058178(ctx);
            PopActiveCall();
            if (IsUnwinding) { if (!TryResumeAt(0x02057C74)) return; }

L4:
            Cycles += FetchCycles(0x02057C60, 6, true) + FetchCycles(0x02057C80, 1, true);
            // 3 << 8 = 768 is parked at [R13+16] because R3 is caller-saved; the L8 block reloads
            // it after two intervening calls.
            ctx.R1 = ctx.R7 << 8;
            {uint _a = ctx.R4, _b = 0, _s = _a + _b; ctx.C = _s < _a; ctx.V = (((_a ^ _s) & (_b ^ _s)) >> 31) != 0; ctx.R0 = _s;}
            ctx.R2 = 0;
            if ((uint)(ctx.R3 = 0) >> 31 != 0) { ctx.N = true; } else ctx.N = false; if (ctx.R3 == 0) ctx.Z = true; else ctx.Z = false;
            Write32(ctx.R13 + 16, ctx.R1);
            Cycles += JumpCycles(0x020581B4, true);
            ctx.R14 = 0x02057C83;
            PushActiveCall(0x02057C82);
            Funcs.FUN_020581B4(ctx);
            PopActiveCall();
            if (IsUnwinding) { if (!TryResumeAt(0x02057C82)) return; }

L5:
            Cycles += FetchCycles(0x02057C80, 6, true);
            {uint _a = ctx.R0, _b = 0, _s = _a + _b; ctx.N = (_s >> 31) != 0; ctx.Z = _s == 0; ctx.C = _s < _a; ctx.V = (((_a ^ _s) & (_b ^ _s)) >> 31) != 0; ctx.R4 = _s;}
            ctx.R2 = Word(ctx.R4 + 8);
            Cycles += ReadWordCycles(0x02057E10);
            ctx.R1 = 0x021959A8;
            // Publishes the word at R4+8 into the field at 0x021959A8+16, which the following
            // blocks subtract from offsets into R4's data.
            Write32(ctx.R1 + 16, ctx.R2);
            Cycles += JumpCycles(0x02057E30, true);
            ctx.R14 = 0x02057C8F;
            PushActiveCall(0x02057C8E);
            Funcs.FUN_02057E30(ctx);
            PopActiveCall();
            if (IsUnwinding) { if (!TryResumeAt(0x02057C8E)) return; }

L6:
            Cycles += FetchCycles(0x02057C80, 9, true) + FetchCycles(0x02057CA0, 5, true);
            Cycles += ReadWordCycles(0x02057E10);
            ctx.R0 = 0x021959A8;
            ctx.R1 = Word(ctx.R4 + 8);
            ctx.R0 = Word(ctx.R0 + 16);
            ctx.R3 = 24;
            // R2 is the word at R4+8 minus the field stored just before FUN_02057E30 ran; it is 0
            // unless that call or its callees changed either value.
            ctx.R2 = ctx.R1 - ctx.R0;
            // Three stack arguments are filled in for FUN_020251A4: R6 (1), R7 (3) and R5 (0).
            Write32(ctx.R13, ctx.R6);
            Cycles += ReadWordCycles(0x02057E14);
            ctx.R1 = 0x02196040;
            Write32(ctx.R13 + 4, ctx.R7);
            {uint _a = ctx.R1, _b = ctx.R2, _s = _a + _b; ctx.C = _s < _a; ctx.V = (((_a ^ _s) & (_b ^ _s)) >> 31) != 0; ctx.R1 = _s;}
            Cycles += ReadWordCycles(0x02057E18);
            ctx.R0 = 0x02195A84;
            Write32(ctx.R13 + 8, ctx.R5);
            if ((uint)(ctx.R2 = 32) >> 31 != 0) { ctx.N = true; } else ctx.N = false; if (ctx.R2 == 0) ctx.Z = true; else ctx.Z = false;
            Cycles += JumpCycles(0x020251A4, true);
            ctx.R14 = 0x02057CAB;
            PushActiveCall(0x02057CAA);
            Funcs.FUN_020251A4(ctx);
            PopActiveCall();
            if (IsUnwinding) { if (!TryResumeAt(0x02057CAA)) return; }

L7:
            Cycles += FetchCycles(0x02057CA0, 7, true);
            // FUN_02057E44 is called three times on R4 with register arguments (1, 2, 0), (1, 0,
            // 0) and (2, 1, 0), each time with 0 at [R13].
            Write32(ctx.R13, ctx.R5);
            {uint _a = ctx.R4, _b = 0, _s = _a + _b; ctx.C = _s < _a; ctx.V = (((_a ^ _s) & (_b ^ _s)) >> 31) != 0; ctx.R0 = _s;}
            ctx.R1 = 1;
            ctx.R2 = 2;
            if ((uint)(ctx.R3 = 0) >> 31 != 0) { ctx.N = true; } else ctx.N = false; if (ctx.R3 == 0) ctx.Z = true; else ctx.Z = false;
            Cycles += JumpCycles(0x02057E44, true);
            ctx.R14 = 0x02057CB9;
            PushActiveCall(0x02057CB8);
            Funcs.FUN_02057E44(ctx);
            PopActiveCall();
            if (IsUnwinding) { if (!TryResumeAt(0x02057CB8)) return; }

L8:
            Cycles += FetchCycles(0x02057CA0, 4, true) + FetchCycles(0x02057CC0, 1, true);
            ctx.R1 = Halfword(ctx.R4 + 20);
            // R3 gets back the 768 saved at [R13+16], since the previous call was free to clobber
            // R0–R3.
            ctx.R3 = Word(ctx.R13 + 16);
            if ((uint)(ctx.R2 = 0) >> 31 != 0) { ctx.N = true; } else ctx.N = false; if (ctx.R2 == 0) ctx.Z = true; else ctx.Z = false;
            Cycles += JumpCycles(0x02057FD8, true);
            ctx.R14 = 0x02057CC3;
            PushActiveCall(0x02057CC2);
            Funcs.FUN_02057FD8(ctx);
            PopActiveCall();
            if (IsUnwinding) { if (!TryResumeAt(0x02057CC2)) return; }

L9:
            Cycles += FetchCycles(0x02057CC0, 7, true);
            Write32(ctx.R13, ctx.R5);
            {uint _a = ctx.R4, _b = 0, _s = _a + _b; ctx.C = _s < _a; ctx.V = (((_a ^ _s) & (_b ^ _s)) >> 31) != 0; ctx.R0 = _s;}
            ctx.R1 = 1;
            ctx.R2 = 0;
            if ((uint)(ctx.R3 = 0) >> 31 != 0) { ctx.N = true; } else ctx.N = false; if (ctx.R3 == 0) ctx.Z = true; else ctx.Z = false;
            Cycles += JumpCycles(0x02057E44, true);
            ctx.R14 = 0x02057CD1;
            PushActiveCall(0x02057CD0);
            Funcs.FUN_02057E44(ctx);
            PopActiveCall();
            if (IsUnwinding) { if (!TryResumeAt(0x02057CD0)) return; }

L10:
            Cycles += FetchCycles(0x02057CC0, 6, true);
            ctx.R3 = 9;
            ctx.R1 = Halfword(ctx.R4 + 20);
            ctx.R2 = 0;
            {uint _s = ctx.R3 << 6; ctx.N = (_s >> 31) != 0; ctx.Z = _s == 0; ctx.C = (ctx.R3 & 67108864) != 0; ctx.R3 = _s;}
            Cycles += JumpCycles(0x02057FD8, true);
            ctx.R14 = 0x02057CDD;
            PushActiveCall(0x02057CDC);
            Funcs.FUN_02057FD8(ctx);
            PopActiveCall();
            if (IsUnwinding) { if (!TryResumeAt(0x02057CDC)) return; }

L11:
            Cycles += FetchCycles(0x02057CC0, 2, true) + FetchCycles(0x02057CE0, 3, true);
            ctx.R1 = 48;
            ctx.R2 = 0;
            if ((uint)(ctx.R3 = 192) >> 31 != 0) { ctx.N = true; } else ctx.N = false; if (ctx.R3 == 0) ctx.Z = true; else ctx.Z = false;
            Cycles += JumpCycles(0x0205805C, true);
            ctx.R14 = 0x02057CE7;
            PushActiveCall(0x02057CE6);
            Funcs.FUN_0205805C(ctx);
            PopActiveCall();
            if (IsUnwinding) { if (!TryResumeAt(0x02057CE6)) return; }

L12:
            Cycles += FetchCycles(0x02057CE0, 13, true) + FetchCycles(0x02057D00, 1, true);
            Cycles += ReadWordCycles(0x02057E10);
            ctx.R0 = 0x021959A8;
            // The same subtraction as in the L6 block is repeated against the current field value,
            // now with 18 in R3 and a different destination in R0.
            ctx.R1 = Word(ctx.R4 + 8);
            ctx.R0 = Word(ctx.R0 + 16);
            ctx.R3 = 18;
            ctx.R2 = ctx.R1 - ctx.R0;
            Cycles += ReadWordCycles(0x02057E14);
            ctx.R1 = 0x02196040;
            Write32(ctx.R13, ctx.R6);
            Write32(ctx.R13 + 4, ctx.R7);
            {uint _a = ctx.R1, _b = ctx.R2, _s = _a + _b; ctx.C = _s < _a; ctx.V = (((_a ^ _s) & (_b ^ _s)) >> 31) != 0; ctx.R1 = _s;}
            Cycles += ReadWordCycles(0x02057E1C);
            ctx.R0 = 0x02195A1C;
            if ((uint)(ctx.R2 = 32) >> 31 != 0) { ctx.N = true; } else ctx.N = false; if (ctx.R2 == 0) ctx.Z = true; else ctx.Z = false;
            Write32(ctx.R13 + 8, ctx.R5);
            Cycles += JumpCycles(0x020251A4, true);
            ctx.R14 = 0x02057D03;
            PushActiveCall(0x02057D02);
            Funcs.FUN_020251A4(ctx);
            PopActiveCall();
            if (IsUnwinding) { if (!TryResumeAt(0x02057D02)) return; }

L13:
            Cycles += FetchCycles(0x02057D00, 7, true);
            {uint _a = ctx.R4, _b = 0, _s = _a + _b; ctx.C = _s < _a; ctx.V = (((_a ^ _s) & (_b ^ _s)) >> 31) != 0; ctx.R0 = _s;}
            ctx.R1 = 2;
            ctx.R2 = 1;
            if ((uint)(ctx.R3 = 0) >> 31 != 0) { ctx.N = true; } else ctx.N = false; if (ctx.R3 == 0) ctx.Z = true; else ctx.Z = false;
            Write32(ctx.R13, ctx.R5);
            Cycles += JumpCycles(0x02057E44, true);
            ctx.R14 = 0x02057D11;
            PushActiveCall(0x02057D10);
            Funcs.FUN_02057E44(ctx);
            PopActiveCall();
            if (IsUnwinding) { if (!TryResumeAt(0x02057D10)) return; }

L14:
            Cycles += FetchCycles(0x02057D00, 7, true);
            ctx.R3 = 9;
            ctx.R1 = 48;
            ctx.R2 = 0;
            ctx.R3 = ctx.R3 << 6;
            {uint _a = ctx.R0, _b = 0, _s = _a + _b; ctx.N = (_s >> 31) != 0; ctx.Z = _s == 0; ctx.C = _s < _a; ctx.V = (((_a ^ _s) & (_b ^ _s)) >> 31) != 0; ctx.R7 = _s;}
            Cycles += JumpCycles(0x0205805C, true);
            ctx.R14 = 0x02057D1F;
            PushActiveCall(0x02057D1E);
            Funcs.FUN_0205805C(ctx);
            PopActiveCall();
            if (IsUnwinding) { if (!TryResumeAt(0x02057D1E)) return; }

L15:
            Cycles += FetchCycles(0x02057D00, 1, true) + FetchCycles(0x02057D20, 13, true);
            ctx.R2 = 18;
            ctx.R1 = Halfword(ctx.R4 + 20);
            ctx.R0 = ctx.R7;
            ctx.R2 = ctx.R2 << 6;
            // R0 = R7 + (18 << 6) = R7 + 1152.
            ctx.R0 = ctx.R0 + ctx.R2;
            ctx.R2 = 9;
            ctx.R2 = ctx.R2 << 6;
            {uint _a = ctx.R1, _b = ctx.R2, _s = _a + _b; ctx.V = (((_a ^ _s) & (_b ^ _s)) >> 31) != 0; ctx.R1 = _s;}
            // Shifting left then right by 16 keeps only the low halfword of the sum; for example
            // 0xFFF0 + 576 = 0x10230, which leaves 0x0230.
            ctx.R1 = ctx.R1 << 16;
            {uint _s = ctx.R1 >> 16; ctx.C = (ctx.R1 & 32768) != 0; ctx.R1 = _s;}
            ctx.R2 = 0;
            if ((uint)(ctx.R3 = 192) >> 31 != 0) { ctx.N = true; } else ctx.N = false; if (ctx.R3 == 0) ctx.Z = true; else ctx.Z = false;
            Cycles += JumpCycles(0x02057FD8, true);
            ctx.R14 = 0x02057D3B;
            PushActiveCall(0x02057D3A);
            Funcs.FUN_02057FD8(ctx);
            PopActiveCall();
            if (IsUnwinding) { if (!TryResumeAt(0x02057D3A)) return; }

L16:
            Cycles += FetchCycles(0x02057D20, 3, true) + FetchCycles(0x02057D40, 7, true);
            ctx.R0 = 192;
            ctx.R3 = 18;
            ctx.R1 = ctx.R7;
            ctx.R0 = ctx.R0 << 3;
            // R0 = R7 + (192 << 3) = R7 + 1536.
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R1 = 48;
            ctx.R2 = 0;
            {uint _a = ctx.R3, _b = 238, _s = _a + _b; ctx.N = (_s >> 31) != 0; ctx.Z = _s == 0; ctx.C = _s < _a; ctx.V = (((_a ^ _s) & (_b ^ _s)) >> 31) != 0; ctx.R3 = _s;}
            Cycles += JumpCycles(0x0205805C, true);
            ctx.R14 = 0x02057D4F;
            PushActiveCall(0x02057D4E);
            Funcs.FUN_0205805C(ctx);
            PopActiveCall();
            if (IsUnwinding) { if (!TryResumeAt(0x02057D4E)) return; }

L17:
            Cycles += FetchCycles(0x02057D40, 9, true) + FetchCycles(0x02057D60, 9, true);
            ctx.R0 = 18;
            ctx.R1 = Word(ctx.R4 + 8);
            // 18 << 10 = 18432 is added to the word at R4+8 before the field at 0x021959A8+16 is
            // subtracted.
            ctx.R0 = ctx.R0 << 10;
            ctx.R1 = ctx.R1 + ctx.R0;
            Cycles += ReadWordCycles(0x02057E10);
            ctx.R0 = 0x021959A8;
            // From here R7 is 4, so this call and the one in the L19 block get 4 instead of 3 as
            // their second stack argument.
            ctx.R7 = 4;
            ctx.R0 = Word(ctx.R0 + 16);
            ctx.R3 = 6;
            ctx.R2 = ctx.R1 - ctx.R0;
            Write32(ctx.R13, ctx.R6);
            Cycles += ReadWordCycles(0x02057E14);
            ctx.R1 = 0x02196040;
            Write32(ctx.R13 + 4, ctx.R7);
            {uint _a = ctx.R1, _b = ctx.R2, _s = _a + _b; ctx.C = _s < _a; ctx.V = (((_a ^ _s) & (_b ^ _s)) >> 31) != 0; ctx.R1 = _s;}
            Cycles += ReadWordCycles(0x02057E20);
            ctx.R0 = 0x02195A5C;
            Write32(ctx.R13 + 8, ctx.R5);
            if ((uint)(ctx.R2 = 32) >> 31 != 0) { ctx.N = true; } else ctx.N = false; if (ctx.R2 == 0) ctx.Z = true; else ctx.Z = false;
            Cycles += JumpCycles(0x020251A4, true);
            ctx.R14 = 0x02057D73;
            PushActiveCall(0x02057D72);
            Funcs.FUN_020251A4(ctx);
            PopActiveCall();
            if (IsUnwinding) { if (!TryResumeAt(0x02057D72)) return; }

L18:
            Cycles += FetchCycles(0x02057D60, 7, true) + FetchCycles(0x02057D80, 6, true);
            // Four stack arguments are filled in for FUN_02025218: 0, 144, 255 and 191, with
            // 0x02195A5C in R0 and 0, 1 and 4 in R1–R3.
            Write32(ctx.R13, ctx.R5);
            ctx.R0 = 144;
            Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = 255;
            Write32(ctx.R13 + 8, ctx.R0);
            ctx.R0 = 191;
            Write32(ctx.R13 + 12, ctx.R0);
            Cycles += ReadWordCycles(0x02057E20);
            ctx.R0 = 0x02195A5C;
            ctx.R1 = 0;
            ctx.R2 = 1;
            if ((uint)(ctx.R3 = 4) >> 31 != 0) { ctx.N = true; } else ctx.N = false; if (ctx.R3 == 0) ctx.Z = true; else ctx.Z = false;
            Cycles += JumpCycles(0x02025218, true);
            ctx.R14 = 0x02057D8D;
            PushActiveCall(0x02057D8C);
            Funcs.FUN_02025218(ctx);
            PopActiveCall();
            if (IsUnwinding) { if (!TryResumeAt(0x02057D8C)) return; }

L19:
            Cycles += FetchCycles(0x02057D80, 10, true) + FetchCycles(0x02057DA0, 7, true);
            ctx.R0 = 144;
            ctx.R1 = Word(ctx.R4 + 8);
            // 144 << 7 also gives 18432, so this call uses the same offset into R4's data as the
            // L17 block but targets 0x02195A3C.
            ctx.R0 = ctx.R0 << 7;
            ctx.R1 = ctx.R1 + ctx.R0;
            Cycles += ReadWordCycles(0x02057E10);
            ctx.R0 = 0x021959A8;
            ctx.R3 = 6;
            ctx.R0 = Word(ctx.R0 + 16);
            ctx.R2 = ctx.R1 - ctx.R0;
            Cycles += ReadWordCycles(0x02057E14);
            ctx.R1 = 0x02196040;
            Write32(ctx.R13, ctx.R6);
            Write32(ctx.R13 + 4, ctx.R7);
            {uint _a = ctx.R1, _b = ctx.R2, _s = _a + _b; ctx.C = _s < _a; ctx.V = (((_a ^ _s) & (_b ^ _s)) >> 31) != 0; ctx.R1 = _s;}
            Cycles += ReadWordCycles(0x02057E24);
            ctx.R0 = 0x02195A3C;
            if ((uint)(ctx.R2 = 32) >> 31 != 0) { ctx.N = true; } else ctx.N = false; if (ctx.R2 == 0) ctx.Z = true; else ctx.Z = false;
            Write32(ctx.R13 + 8, ctx.R5);
            Cycles += JumpCycles(0x020251A4, true);
            ctx.R14 = 0x02057DAF;
            PushActiveCall(0x02057DAE);
            Funcs.FUN_020251A4(ctx);
            PopActiveCall();
            if (IsUnwinding) { if (!TryResumeAt(0x02057DAE)) return; }

L20:
            Cycles += FetchCycles(0x02057DA0, 5, true);
            // R7 becomes the address of the local buffer at [R13+20]; the next three calls get it
            // in R0.
            ctx.R7 = ctx.R13 + 20;
            Cycles += ReadWordCycles(0x02057E28);
            ctx.R1 = 0x020FF5BC;
            {uint _a = ctx.R7, _b = 0, _s = _a + _b; ctx.N = (_s >> 31) != 0; ctx.Z = _s == 0; ctx.C = _s < _a; ctx.V = (((_a ^ _s) & (_b ^ _s)) >> 31) != 0; ctx.R0 = _s;}
            Cycles += JumpCycles(0x02058088, true);
            ctx.R14 = 0x02057DB9;
            PushActiveCall(0x02057DB8);
            Funcs.FUN_02058088(ctx);
            PopActiveCall();
            if (IsUnwinding) { if (!TryResumeAt(0x02057DB8)) return; }

L21:
            Cycles += FetchCycles(0x02057DA0, 4, true) + FetchCycles(0x02057DC0, 4, true);
            ctx.R1 = 5;
            {uint _a = ctx.R7, _b = 0, _s = _a + _b; ctx.V = (((_a ^ _s) & (_b ^ _s)) >> 31) != 0; ctx.R0 = _s;}
            {uint _s = ctx.R1 << 24; ctx.C = (ctx.R1 & 256) != 0; ctx.R1 = _s;}
            ctx.R2 = 0;
            ctx.R3 = 16;
            // R4 is overwritten with 16 here and no longer holds the base pointer from
            // FUN_020581B4.
            if ((uint)(ctx.R4 = 16) >> 31 != 0) { ctx.N = true; } else ctx.N = false; if (ctx.R4 == 0) ctx.Z = true; else ctx.Z = false;
            Cycles += JumpCycles(0x0205815C, true);
            ctx.R14 = 0x02057DC9;
            PushActiveCall(0x02057DC8);
            Funcs.FUN_0205815C(ctx);
            PopActiveCall();
            if (IsUnwinding) { if (!TryResumeAt(0x02057DC8)) return; }

L22:
            Cycles += FetchCycles(0x02057DC0, 3, true);
            {uint _a = ctx.R7, _b = 0, _s = _a + _b; ctx.N = (_s >> 31) != 0; ctx.Z = _s == 0; ctx.C = _s < _a; ctx.V = (((_a ^ _s) & (_b ^ _s)) >> 31) != 0; ctx.R0 = _s;}
            Cycles += JumpCycles(0x02026730, true);
            ctx.R14 = 0x02057DCF;
            PushActiveCall(0x02057DCE);
            Funcs.FUN_02026730(ctx);
            PopActiveCall();
            if (IsUnwinding) { if (!TryResumeAt(0x02057DCE)) return; }

L23:
            Cycles += FetchCycles(0x02057DC0, 9, true) + FetchCycles(0x02057DE0, 12, true);
            // 16 << 22 = 0x04000000 is the address of the word updated below.
            ctx.R2 = ctx.R4 << 22;
            ctx.R1 = Word(ctx.R2);
            Cycles += ReadWordCycles(0x02057E2C);
            ctx.R0 = 0xFFFFE0FF;
            // The mask clears bits 8–12 and 7 << 8 sets bits 8–10; for example 0x00011F23 becomes
            // 0x00010023 and then 0x00010723.
            ctx.R1 = ctx.R1 & ctx.R0;
            ctx.R0 = 7;
            ctx.R0 = ctx.R0 << 8;
            ctx.R0 = ctx.R0 | ctx.R1;
            Write32(ctx.R2, ctx.R0);
            // Four stack arguments are filled in for FUN_02025218: 0, 75, 255 and 117; R1 = 0, R2
            // = 1 and R3 = 2 go in registers.
            Write32(ctx.R13, ctx.R5);
            ctx.R0 = 75;
            Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = 255;
            Write32(ctx.R13 + 8, ctx.R0);
            ctx.R0 = 117;
            Write32(ctx.R13 + 12, ctx.R0);
            Cycles += ReadWordCycles(0x02057E18);
            ctx.R0 = 0x02195A84;
            ctx.R1 = ctx.R5;
            {uint _a = ctx.R6, _b = 0, _s = _a + _b; ctx.C = _s < _a; ctx.V = (((_a ^ _s) & (_b ^ _s)) >> 31) != 0; ctx.R2 = _s;}
            if ((uint)(ctx.R3 = 2) >> 31 != 0) { ctx.N = true; } else ctx.N = false; if (ctx.R3 == 0) ctx.Z = true; else ctx.Z = false;
            Cycles += JumpCycles(0x02025218, true);
            ctx.R14 = 0x02057DF9;
            PushActiveCall(0x02057DF8);
            Funcs.FUN_02025218(ctx);
            PopActiveCall();
            if (IsUnwinding) { if (!TryResumeAt(0x02057DF8)) return; }

L24:
            Cycles += 1 + FetchCycles(0x02057DE0, 4, true);
            Cycles += ReadWordCycles(0x02057E10);
            ctx.R0 = 0x021959A8;
            // Stores R6, still 1 from the L3 block, into the halfword at 0x021959A8+6.
            Write16(ctx.R0 + 6, (ushort)ctx.R6);
            // Releases the 32 bytes of locals so that R13 again points at the saved R3.
            ctx.R13 = ctx.R13 + 32;

            uint _base = ctx.R13;
            // Restores R3–R7 from the offsets used by the prologue, and takes the saved LR as the
            // return address instead of writing it back to R14.
            ctx.R3 = Read32(_base); ctx.R4 = Read32(_base + 4); ctx.R5 = Read32(_base + 8); ctx.R6 = Read32(_base + 12); ctx.R7 = Read32(_base + 16);
            uint _ret = Read32(_base + 20);
            // The six sequential loads get the same cycle saving as the six prologue stores.
            Cycles -= SequentialSaving(_base, 6, false);
            ctx.R13 = _base + 24;

            // Charges a jump to the return address; its bit 0 tells JumpCycles whether the target
            // is Thumb.
            Cycles += JumpCycles(_ret, (_ret & 1) != 0);
            // A popped return address that differs from the entry LR means a callee rewrote the
            // saved slot, so control cannot simply return.
            if ((_ret & ~1u) != @as)
            {
                // Unsigned subtraction makes addresses below 0x02057C12 wrap to large values, so
                // only targets from 0x02057C12 up to 0x02057E2F, inside this routine, raise the
                // error.
                if ((_ret & ~1u) - 0x02057C12u < 542)
                    throw JumpError("FUN_02057C10", 0x02057DFE, _ret);
                { var _lr = ctx.R14; IndirectJump(ctx, _ret); TailJump(ctx, _lr, @as); }
            }
            // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the return address; 0xFFFFFFDF
            // clears that bit first.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_ret & 1) << 5), 255);
        }
    }
}
