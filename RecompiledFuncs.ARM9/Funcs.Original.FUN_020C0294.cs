using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // 0x20c0294
        public static void FUN_020C0294(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20c0294);
            // Caller's return address with the Thumb bit cleared. A popped PC equal to it is an
            // ordinary return.
            var _frame = ctx.R14 & ~1u;
            // A pending resume jumps straight to the label after the matching call, skipping the
            // prologue and its stack adjustment.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x20c02a2)) goto L0;
                if (Recomp.TakePendingResume(0x20c02be)) goto L1;
                if (Recomp.TakePendingResume(0x20c02d4)) goto L2;
                if (Recomp.TakePendingResume(0x20c02e8)) goto L3;
                if (Recomp.TakePendingResume(0x20c030c)) goto L4;
                if (Recomp.TakePendingResume(0x20c032c)) goto L5;
                if (Recomp.TakePendingResume(0x20c034e)) goto L6;
                if (Recomp.TakePendingResume(0x20c0350)) goto L7;
                if (Recomp.TakePendingResume(0x20c038a)) goto L8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20c0280, 4, true);
            Recomp.NoteBlock(ctx, 0x020C0294);
            // Events are handled before the frame is pushed.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C0294);
            uint _saveBase;
            _saveBase = ctx.R13;
            _saveBase -= 0x20;
            // Push of R1-R7 and LR. The first three slots are later overwritten with record words,
            // so the pop hands the caller record words +4, +8 and +12 in R1-R3 instead of the
            // values it passed in.
            Memory.Write32(_saveBase, ctx.R1);
            Memory.Write32(_saveBase+4, ctx.R2);
            Memory.Write32(_saveBase+8, ctx.R3);
            Memory.Write32(_saveBase+12, ctx.R4);
            Memory.Write32(_saveBase+16, ctx.R5);
            Memory.Write32(_saveBase+20, ctx.R6);
            Memory.Write32(_saveBase+24, ctx.R7);
            Memory.Write32(_saveBase+28, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_saveBase, 8, true);
            ctx.R13 -= 0x20;
            ctx.R5 = ctx.R0;
            // mov r4, r1
            var _xs_r4 = ctx.R1;
            // cmp r1, #0
            {
                var _ah6d = _xs_r4;
                var _al6d = (uint)((ushort)0x0);
                var _out6d = _ah6d - _al6d;
                ctx.Z = _out6d == 0u;
            }
            ctx.R4 = _xs_r4;
            // A null record falls back to the pointer stored at object+0x1BC (0x6F << 2). The
            // chosen pointer is written back there below, so a non-null record replaces the stored
            // one.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20c02a2, true);
                goto L0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20c0280, 2, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20c02a0, 1, true);
            // mov r0, #0x6f
            ctx.R0 = (uint)((byte)0x6f);
            // lsl r0, r0, #2
            ctx.R0 = ctx.R0 << 2;
            // ldr r4, [r5, r0]
            ctx.R4 = Loads.Word(ctx.R5 + ctx.R0);
L0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20c02a0, 14, true);
            // ldr r0, [r4, #4]
            ctx.R0 = Loads.Word(ctx.R4 + 4);
            // mov r6, #0x6f
            ctx.R6 = (uint)((byte)0x6f);
            // str r0, [sp]
            Memory.Write32(ctx.R13, ctx.R0);
            // ldr r0, [r4, #8]
            ctx.R0 = Loads.Word(ctx.R4 + 8);
            // lsl r6, r6, #2
            ctx.R6 = ctx.R6 << 2;
            // str r0, [sp, #4]
            Memory.Write32(ctx.R13+4, ctx.R0);
            // ldr r0, [r4, #0xc]
            ctx.R0 = Loads.Word(ctx.R4 + 12);
            // mov r1, sp
            ctx.R1 = ctx.R13;
            // str r0, [sp, #8]
            Memory.Write32(ctx.R13+8, ctx.R0);
            // str r4, [r5, r6]
            Memory.Write32(ctx.R5 + ctx.R6, ctx.R4);
            // add r0, r5, #0
            {
                var _ah0a = ctx.R5;
                var _al0a = (uint)((ushort)0x0);
                var _out0a = _ah0a + _al0a;
                ctx.N = (_out0a & 0x80000000u) != 0;
                ctx.Z = _out0a == 0;
                ctx.C = _out0a < _ah0a;
                ctx.V = (~(_ah0a ^ _al0a) & (_ah0a ^ _out0a) & 0x80000000u) != 0;
                ctx.R0 = _out0a;
            }
            // ldr r2, [r0]
            ctx.R2 = Loads.Word(ctx.R0);
            // ldr r2, [r2, #0x18]
            ctx.R2 = Loads.Word(ctx.R2 + 24);
            // blx r2
            {
                // Indirect call through the table at [object]+0x18, with R0 = object and R1 = SP.
                // SP points at the three record words just copied, so they must be on the stack
                // before this call.
                var _t = ctx.R2;
                ctx.R14 = 0x020c02bf;
                Scheduler.Cycles += CPUTiming.JumpCycles(_t, (_t & 1) != 0);
                ctx.R14 = 0x020c02bf;
                Recomp.LookupFunc(_t)(ctx);
                // While unwinding, return unless this call site is the resume target. Otherwise
                // execution continues at the label below.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20c02be)) return;
            }
L1:;
            // +0x90 takes the second stack word after the call, not a fresh read of record+8.
            // Whatever the callee left in that slot is what gets stored.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020c02a0, 1, true) + CPUTiming.FetchCycles(0x020c02c0, 10, true);
            // mov r0, r5
            ctx.R0 = ctx.R5;
            // ldr r1, [sp, #4]
            ctx.R1 = Loads.Word(ctx.R13+4);
            // add r0, #0x90
            ctx.R0 += 0x90;
            // str r1, [r0]
            Memory.Write32(ctx.R0, ctx.R1);
            // ldr r1, [r4, #0x10]
            ctx.R1 = Loads.Word(ctx.R4 + 16);
            // mov r0, r5
            ctx.R0 = ctx.R5;
            // lsl r1, r1, #7
            ctx.R1 = ctx.R1 << 7;
            // add r0, #0x44
            {
                var _ah7f = ctx.R0;
                var _al7f = (uint)((byte)0x44);
                var _out7f = _ah7f + _al7f;
                ctx.V = (~(_ah7f ^ _al7f) & (_ah7f ^ _out7f) & 0x80000000u) != 0;
                ctx.R0 = _out7f;
            }
            // lsr r1, r1, #0x1e
            {
                // (w << 7) >> 30 extracts bits 23-24 of record word +0x10, range 0-3. For example,
                // w = 0x01800000 gives 3. It is passed with R0 = object+0x44.
                ushort _jomo = (ushort)0x1e;
                ctx.C = _jomo == 0 ? (ctx.C) : ((ctx.R1 & (1u << (int)(_jomo-1))) != 0);
                var _jomr = ctx.R1 >> (int)_jomo;
                ctx.R1 = _jomr;
                ctx.N = (_jomr & 0x80000000u) != 0;
                ctx.Z = _jomr == 0;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032adc, true);
            // bl 0x2032adc
            ctx.R14 = 0x020c02d5;
            Recomp.PushActiveCall(0x020c02d4);
            Funcs.FUN_02032ADC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20c02d4)) return;
// R7 = 0 supplies the zero stored to halfwords +0x1C4 and +0x1CA. It is also the default for the
// bit-25 flag below.
L2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020c02c0, 6, true) + CPUTiming.FetchCycles(0x020c02e0, 4, true);
            // mov r0, r6
            ctx.R0 = ctx.R6;
            // mov r7, #0
            ctx.R7 = (uint)((ushort)0);
            // add r0, #8
            ctx.R0 += 8;
            // strh r7, [r5, r0]
            Memory.Write16(ctx.R5 + ctx.R0, (ushort)ctx.R7);
            // ldr r1, [r4, #0x10]
            ctx.R1 = Loads.Word(ctx.R4 + 16);
            // add r0, r5, #0
            {
                var _ah2f = ctx.R5;
                var _al2f = (uint)((ushort)0x0);
                var _out2f = _ah2f + _al2f;
                ctx.V = (~(_ah2f ^ _al2f) & (_ah2f ^ _out2f) & 0x80000000u) != 0;
                ctx.R0 = _out2f;
            }
            // lsl r1, r1, #9
            ctx.R1 = ctx.R1 << 9;
            // lsr r1, r1, #0x1e
            {
                // (w << 9) >> 30 extracts bits 21-22, range 0-3. For example, w = 0x00400000 gives
                // 2. It is passed with R0 = object.
                ushort _qqut = (ushort)0x1e;
                ctx.C = _qqut == 0 ? (ctx.C) : ((ctx.R1 & (1u << (int)(_qqut-1))) != 0);
                var _qquw = ctx.R1 >> (int)_qqut;
                ctx.R1 = _qquw;
                ctx.N = (_qquw & 0x80000000u) != 0;
                ctx.Z = _qquw == 0;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020c0a34, true);
            // bl 0x20c0a34
            ctx.R14 = 0x020c02e9;
            Recomp.PushActiveCall(0x020c02e8);
            Funcs.FUN_020C0A34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020c02e8)) return;
L3:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020c02e0, 12, true) + CPUTiming.FetchCycles(0x020c0300, 5, true);
            // mov r0, r6
            ctx.R0 = ctx.R6;
            // add r0, #0xe
            ctx.R0 += 0xe;
            // strh r7, [r5, r0]
            Memory.Write16(ctx.R5 + ctx.R0, (ushort)ctx.R7);
            // mov r0, r6
            ctx.R0 = ctx.R6;
            // add r0, #0x24
            ctx.R0 += 0x24;
            // ldrh r1, [r5, r0]
            ctx.R1 = Loads.Halfword(ctx.R5 + ctx.R0);
            // mov r0, #1
            ctx.R0 = (uint)((byte)0x1);
            // add r6, #0x24
            ctx.R6 += 0x24;
            // bic r1, r0
            ctx.R1 = ctx.R1 & ~ctx.R0;
            // mov r0, #1
            ctx.R0 = (uint)((byte)0x1);
            // orr r1, r0
            ctx.R1 = ctx.R1 | ctx.R0;
            // strh r1, [r5, r6]
            Memory.Write16(ctx.R5 + ctx.R6, (ushort)ctx.R1);
            // ldr r1, [r4, #0x10]
            ctx.R1 = Loads.Word(ctx.R4 + 16);
            // lsl r1, r1, #4
            ctx.R1 = ctx.R1 << 4;
            // lsr r1, r1, #0x1d
            ctx.R1 = ctx.R1 >> 0x1d;
            // tst r1, r0
            ctx.Z = (ctx.R1 & ctx.R0) == 0;
            // R7 becomes 1 only when record bit 25 is set. The masking below keeps just its low
            // bit for +0x1E bit 0.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020c030c, true);
                goto L4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020c0300, 1, true);
            // mov r7, r0
            ctx.R7 = ctx.R0;
L4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020c0300, 10, true) + CPUTiming.FetchCycles(0x020c0320, 5, true);
            // ldrh r0, [r5, #0x1e]
            ctx.R0 = Loads.Halfword(ctx.R5 + 30);
            // mov r1, #1
            ctx.R1 = (uint)((byte)0x1);
            // bic r0, r1
            ctx.R0 = ctx.R0 & ~ctx.R1;
            // lsl r1, r7, #0x10
            ctx.R1 = ctx.R7 << 0x10;
            // lsr r2, r1, #0x10
            ctx.R2 = ctx.R1 >> 0x10;
            // mov r1, #1
            ctx.R1 = (uint)((byte)0x1);
            // and r2, r1
            ctx.R2 = ctx.R2 & ctx.R1;
            // orr r0, r2
            ctx.R0 = ctx.R0 | ctx.R2;
            // strh r0, [r5, #0x1e]
            Memory.Write16(ctx.R5 + 30, (ushort)ctx.R0);
            // ldr r0, [r4, #0x10]
            ctx.R0 = Loads.Word(ctx.R4 + 16);
            // lsl r0, r0, #4
            ctx.R0 = ctx.R0 << 4;
            // lsr r2, r0, #0x1d
            ctx.R2 = ctx.R0 >> 0x1d;
            // mov r0, #2
            ctx.R0 = (uint)((byte)0x2);
            // tst r0, r2
            ctx.Z = (ctx.R0 & ctx.R2) == 0;
            // R1 still holds 1 from the mask load above. It drops to 0 only when record bit 26 is
            // clear.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020c032c, true);
                goto L5;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020c0320, 1, true);
            // mov r1, #0
            ctx.R1 = (uint)((ushort)0x0);
L5:;
            // (r1 << 31) >> 29 moves bit 0 to bit 2, and only the low bit of R1 survives.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020c0320, 10, true) + CPUTiming.FetchCycles(0x020c0340, 5, true);
            // lsl r1, r1, #0x10
            ctx.R1 = ctx.R1 << 0x10;
            // lsr r1, r1, #0x10
            ctx.R1 = ctx.R1 >> 0x10;
            // lsl r1, r1, #0x1f
            ctx.R1 = ctx.R1 << 0x1f;
            // ldrh r0, [r5, #0x1e]
            ctx.R0 = Loads.Halfword(ctx.R5 + 30);
            // mov r2, #4
            ctx.R2 = (uint)((byte)0x4);
            // lsr r1, r1, #0x1d
            ctx.R1 = ctx.R1 >> 0x1d;
            // bic r0, r2
            ctx.R0 = ctx.R0 & ~ctx.R2;
            // orr r0, r1
            ctx.R0 = ctx.R0 | ctx.R1;
            // strh r0, [r5, #0x1e]
            Memory.Write16(ctx.R5 + 30, (ushort)ctx.R0);
            // ldr r0, [r4, #0x10]
            ctx.R0 = Loads.Word(ctx.R4 + 16);
            // lsl r0, r0, #4
            ctx.R0 = ctx.R0 << 4;
            // lsr r1, r0, #0x1d
            ctx.R1 = ctx.R0 >> 0x1d;
            // mov r0, #4
            ctx.R0 = (uint)((byte)0x4);
            // tst r0, r1
            ctx.Z = (ctx.R0 & ctx.R1) == 0;
            // Record bits 25, 26 and 27 land in halfword +0x1E bits 0, 2 and 1, not in that order.
            // With w = 0x06000000 the low three bits become 0b101 (5). The other bits of the
            // halfword are kept.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020c034e, true);
                goto L6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020c0340, 2, true);
            // mov r3, #1
            ctx.R3 = (uint)((byte)0x1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020c0350, true);
            goto L7;
L6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020c0340, 1, true);
            // mov r3, #0
            ctx.R3 = (uint)((ushort)0x0);
L7:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020c0340, 8, true) + CPUTiming.FetchCycles(0x020c0360, 8, true);
            // ldrh r2, [r5, #0x1e]
            ctx.R2 = Loads.Halfword(ctx.R5 + 30);
            // mov r1, #2
            ctx.R1 = (uint)((byte)0x2);
            // add r0, r5, #0
            ctx.R0 = ctx.R5;
            // bic r2, r1
            ctx.R2 = ctx.R2 & ~ctx.R1;
            // lsl r1, r3, #0x10
            ctx.R1 = ctx.R3 << 0x10;
            // lsr r1, r1, #0x10
            ctx.R1 = ctx.R1 >> 0x10;
            // lsl r1, r1, #0x1f
            ctx.R1 = ctx.R1 << 0x1f;
            // lsr r1, r1, #0x1e
            ctx.R1 = ctx.R1 >> 0x1e;
            // orr r1, r2
            ctx.R1 = ctx.R1 | ctx.R2;
            // mov r2, #7
            ctx.R2 = (uint)((byte)0x7);
            // lsl r2, r2, #6
            ctx.R2 = ctx.R2 << 6;
            // strh r1, [r5, #0x1e]
            Memory.Write16(ctx.R5 + 30, (ushort)ctx.R1);
            // ldr r1, [r5, r2]
            ctx.R1 = Loads.Word(ctx.R5 + ctx.R2);
            // add r0, #0x1e
            ctx.R0 += 0x1e;
            // cmp r1, #1
            ctx.Z = ctx.R1 - 1u == 0u;
            // Only when the word at object+0x1C0 (7 << 6) equals 1 are two more flags set. Bit 2
            // of halfword +0x1E0 is set, and bit 0 of +0x1E is forced on, overriding the record
            // bit 25 written above. R0 already points at +0x1E for this.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020c038a, true);
                goto L8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020c0360, 8, true) + CPUTiming.FetchCycles(0x020c0380, 5, true);
            // mov r1, r2
            ctx.R1 = ctx.R2;
            // add r1, #0x20
            ctx.R1 += 0x20;
            // ldrh r3, [r5, r1]
            ctx.R3 = Loads.Halfword(ctx.R5 + ctx.R1);
            // mov r1, #4
            ctx.R1 = (uint)((byte)0x4);
            // add r2, #0x20
            ctx.R2 += 0x20;
            // orr r1, r3
            ctx.R1 = ctx.R1 | ctx.R3;
            // strh r1, [r5, r2]
            Memory.Write16(ctx.R5 + ctx.R2, (ushort)ctx.R1);
            // ldrh r2, [r0]
            ctx.R2 = Loads.Halfword(ctx.R0);
            // mov r1, #1
            ctx.R1 = (uint)((byte)0x1);
            // bic r2, r1
            ctx.R2 = ctx.R2 & ~ctx.R1;
            // mov r1, #1
            ctx.R1 = (uint)((byte)0x1);
            // orr r1, r2
            ctx.R1 = ctx.R1 | ctx.R2;
            // strh r1, [r0]
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
// Runs on every path: word 0xA4 at +0x8C, halfword 0x12C (0xA4 + 0x88) at +0x1E2, and halfword 0
// at +0x1E4.
L8:;
            do
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020c0380, 11, true);
                // add r0, r5, #0
                ctx.R0 = ctx.R5;
                // mov r1, #0xa4
                ctx.R1 = (uint)((byte)0xa4);
                // add r0, #0x8c
                ctx.R0 += 0x8c;
                // str r1, [r0]
                Memory.Write32(ctx.R0, ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020c03a0);
                // ldr r0, =0x1e2
                ctx.R0 = 0x1e2u;
                // add r1, #0x88
                ctx.R1 += 0x88;
                // strh r1, [r5, r0]
                Memory.Write16(ctx.R5 + ctx.R0, (ushort)ctx.R1);
                // mov r1, #0
                ctx.R1 = (uint)((ushort)0x0);
                // add r0, #2
                {
                    var _owc9 = ctx.R0;
                    var _owc6 = (uint)((byte)0x2);
                    var _owdv = _owc9 + _owc6;
                    ctx.N = (_owdv & 0x80000000u) != 0;
                    ctx.Z = _owdv == 0;
                    ctx.C = _owdv < _owc9;
                    ctx.V = (~(_owc9 ^ _owc6) & (_owc9 ^ _owdv) & 0x80000000u) != 0;
                    ctx.R0 = _owdv;
                }
                // strh r1, [r5, r0]
                Memory.Write16(ctx.R5 + ctx.R0, (ushort)ctx.R1);
                // pop {r1, r2, r3, r4, r5, r6, r7, pc}
                var _pv2v = ctx.R13;
                var _pw20 = _pv2v;
                ctx.R1 = Memory.Read32(_pw20);
                ctx.R2 = Memory.Read32(_pw20+4);
                ctx.R3 = Memory.Read32(_pw20+8);
                ctx.R4 = Memory.Read32(_pw20+12);
                ctx.R5 = Memory.Read32(_pw20+16);
                ctx.R6 = Memory.Read32(_pw20+20);
                ctx.R7 = Memory.Read32(_pw20+24);
                var _rhw1 = Memory.Read32(_pw20+28);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_pw20, 8, false);
                ctx.R13 = _pv2v+32;
                Scheduler.Cycles += CPUTiming.JumpCycles(_rhw1, (_rhw1 & 1) != 0);

                if ((_rhw1 & ~1u) == _frame)
                    goto L9;

                // A popped address equal to one of this routine's resume points continues at that
                // label.
                switch (_rhw1 & ~1u)
                {
                    case 0x20c02a2: goto L0;
                    case 0x20c02be: goto L1;
                    case 0x20c030c: goto L4;
                    case 0x20c032c: goto L5;
                    case 0x20c034e: goto L6;
                    case 0x20c0350: goto L7;
                    case 0x20c038a: goto L8;
                }

                // A popped address inside this routine's body (0x20C0296 up to 0x20C03A4) that
                // matches no label raises a jump error instead of an indirect jump.
                if ((_rhw1 & ~1u) - 0x20c0296u < 270u)
                    throw Recomp.JumpError("FUN_020C0294", 0x20c039e, _rhw1);
                // Any other address is entered through an indirect jump, then the tail jump
                // compares against this routine's caller.
                var _frame_tmp = ctx.R14;
                Recomp.IndirectJump(ctx, _rhw1);
                Recomp.TailJump(ctx, _frame_tmp, _frame);
L9:;
                // Sets CPSR bit 5 (Thumb state) from bit 0 of the return address.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_rhw1 & 1) << 5), 0xFF);
            } while (false);
        }
    }
}
