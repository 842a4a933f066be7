using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static void FUN_02006CEC(RecompContext ctx) {
            Recomp.NoteEntry(0x02006CECu);
            var __retThumb = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02006D02u)) goto L_02006D02;
                if (Recomp.TakePendingResume(0x02006D0Cu)) goto L_02006D0C;
                if (Recomp.TakePendingResume(0x02006D26u)) goto L_02006D26;
                if (Recomp.TakePendingResume(0x02006D32u)) goto L_02006D32;
            }
            // 02006CEC: push {r4,r5,r6,r7,lr}
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006CE0u, 10, true) + CPUTiming.FetchCycles(0x02006D00u, 1, true);
            Recomp.NoteBlock(ctx, 0x02006CECu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02006CECu);
            {
                // This saves five registers (20 bytes), and the frame below adds 372 more. sp must
                // be raised by 372 again before the pop reads them.
                uint _madd = ctx.R13, _mptr = _madd - 20u; ctx.R13 = _mptr;
                Memory.Write32(_mptr + 0, ctx.R4);
                Memory.Write32(_mptr + 4, ctx.R5);
                Memory.Write32(_mptr + 8, ctx.R6);
                Memory.Write32(_mptr + 12, ctx.R7);
                Memory.Write32(_mptr + 16, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_mptr, 5, true);
            }
            // 02006CEE: sub sp, #0x174
            ctx.R13 = ctx.R13 - 372u;
            // 02006CF0: add r7, sp, #0x5c
            ctx.R7 = ctx.R13 + 92u;
            // 02006CF2: add r5, r0, #0
            ctx.R5 = ctx.R0;
            // 02006CF4: mov r4, #0
            ctx.R4 = 0u;
            // 02006CF6: add r0, r1, #0
            ctx.R0 = ctx.R1;
            // 02006CF8: add r1, sp, #0
            ctx.R1 = ctx.R13;
            // 02006CFA: add r2, r7, #0
            {
                // r7 = sp+0x5C points into the frame, with 372-92 = 280 bytes above it. r5 keeps
                // the original r0 as the output record. FUN_020067F8 gets the original r1, sp and
                // r7, with [sp] zeroed first.
                uint _v = ctx.R7;
                uint _b = 0u;
                uint _r = _v + _b;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0u;
                ctx.C = _r < _v;
                ctx.V = (int)(((_v ^ _r) & (_b ^ _r)) & 0x80000000u) != 0;
                ctx.R2 = _r;
            }
            // 02006CFC: str r4, [sp]
            Memory.Write32(ctx.R13 + 0, ctx.R4);
            // 02006CFE: bl FUN_020067F8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020067F8u, true);
            // The return address 0x02006D02 has bit 0 set to mark Thumb.
            ctx.R14 = 0x02006D03u; {
            Recomp.PushActiveCall(0x02006D02u);
            Funcs.FUN_020067F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02006D02u)) { return; } }
L_02006D02:
            // 02006D02: add r6, r0, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006D00u, 2, true);
            {
                // r6 is the result of FUN_020067F8. Zero skips to the epilogue with r4 still 0, so
                // the routine returns 0.
                uint _v = ctx.R0;
                uint _b = 0u;
                uint _r = _v + _b;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0u;
                ctx.C = _r < _v;
                ctx.V = (int)(((_v ^ _r) & (_b ^ _r)) & 0x80000000u) != 0;
                ctx.R6 = _r;
            }
            // 02006D04: beq L_02006D32
            if (ctx.Z == true) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02006D32u, true); goto L_02006D32; }
            // FUN_02006C5C is called on the block at sp+0x14, the same block later passed to
            // FUN_02006618.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006D00u, 3, true);
            // 02006D06: add r0, sp, #0x14
            ctx.R0 = ctx.R13 + 20u;
            // 02006D08: bl FUN_02006C5C
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02006C5Cu, true);
            ctx.R14 = 0x02006D0Du; {
            Recomp.PushActiveCall(0x02006D0Cu);
            Funcs.FUN_02006C5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02006D0Cu)) { return; } }
L_02006D0C:
            // 02006D0C: add r0, sp, #4
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006D00u, 10, true) + CPUTiming.FetchCycles(0x02006D20u, 3, true);
            // This fills the argument area at sp+4: the word at [sp] (zeroed before FUN_020067F8
            // was given sp), the r7 pointer at +8 and 0 at +0x10. Its address goes to [sp+0x24],
            // which is offset 0x10 of the block at sp+0x14. r6 goes to offset 8 of that block
            // before FUN_02006618(sp+0x14, 4, 1).
            ctx.R0 = ctx.R13 + 4u;
            // 02006D0E: str r0, [sp, #0x24]
            Memory.Write32(ctx.R13 + 36u, ctx.R0);
            // 02006D10: ldr r0, [sp]
            ctx.R0 = Loads.Word(ctx.R13 + 0u);
            // 02006D12: str r7, [sp, #0x8]
            Memory.Write32(ctx.R13 + 8u, ctx.R7);
            // 02006D14: str r0, [sp, #0x4]
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            // 02006D16: add r0, sp, #0x14
            ctx.R0 = ctx.R13 + 20u;
            // 02006D18: mov r1, #4
            ctx.R1 = 4u;
            // 02006D1A: mov r2, #1
            ctx.R2 = 1u;
            // 02006D1C: str r6, [sp, #0x1c]
            Memory.Write32(ctx.R13 + 28u, ctx.R6);
            // 02006D1E: str r4, [sp, #0x10]
            Memory.Write32(ctx.R13 + 16u, ctx.R4);
            // 02006D20: mov r7, #1
            {
                // r7 = 1 becomes the return value only when FUN_02006618 returns nonzero.
                uint _v = 1u;
                ctx.N = (int)_v < 0;
                ctx.Z = _v == 0u;
                ctx.R7 = _v;
            }
            // 02006D22: bl FUN_02006618
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02006618u, true);
            ctx.R14 = 0x02006D27u; {
            Recomp.PushActiveCall(0x02006D26u);
            Funcs.FUN_02006618(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02006D26u)) { return; } }
L_02006D26:
            // 02006D26: cmp r0, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006D20u, 2, true);
            {
                uint _v = ctx.R0;
                ctx.Z = _v == 0u;
            }
            // 02006D28: beq L_02006D32
            if (ctx.Z == true) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02006D32u, true);
            } else {
                // On success the record at r5 gets r6 at +0 and the word at [sp+0xC] at +4, and
                // the routine returns 1.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02006D20u, 4, true);
                // 02006D2A: str r6, [r5]
                Memory.Write32(ctx.R5 + 0, ctx.R6);
                // 02006D2C: ldr r0, [sp, #0xc]
                ctx.R0 = Loads.Word(ctx.R13 + 12u);
                // 02006D2E: mov r4, r7
                ctx.R4 = ctx.R7;
                // 02006D30: str r0, [r5, #0x4]
                Memory.Write32(ctx.R5 + 4u, ctx.R0);
            }
L_02006D32:
            // 02006D32: add r0, r4, #0
            uint _ppc;
            while (true) {
                // The loop exists only so that a popped pc of 0x02006D32 runs this epilogue again.
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02006D20u, 3, true);
                {
                    uint _v = ctx.R4;
                    uint _b = 0u;
                    uint _r = _v + _b;
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0u;
                    ctx.C = _r < _v;
                    ctx.V = (int)(((_v ^ _r) & (_b ^ _r)) & 0x80000000u) != 0;
                    ctx.R0 = _r;
                }
                // 02006D34: add sp, #0x174
                ctx.R13 = ctx.R13 + 372u;
                // The 372-byte frame is dropped first, so the pop reads the five saved words.
                uint _ppa = ctx.R13;
                // 02006D36: pop {r4,r5,r6,r7,pc}
                uint _pptr = _ppa;
                ctx.R4 = Memory.Read32(_pptr + 0);
                ctx.R5 = Memory.Read32(_pptr + 4);
                ctx.R6 = Memory.Read32(_pptr + 8);
                ctx.R7 = Memory.Read32(_pptr + 12);
                _ppc = Memory.Read32(_pptr + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_pptr, 5, false);
                ctx.R13 = _ppa + 20u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_ppc, (_ppc & 1u) != 0u);
                if ((_ppc & ~1u) != __retThumb) {
                    if ((_ppc & ~1u) == 0x02006D32u) continue;
                    // Targets from 0x02006CEE up to 0x02006D37 throw. Lower ones wrap past the
                    // bound.
                    if ((_ppc & ~1u) - 0x02006CEEu < (0x02006D38u - 0x02006CEEu)) throw Recomp.JumpError("FUN_02006CEC", 0x02006D36u, _ppc);
                    var __idTgt = ctx.R14;
                    Recomp.IndirectJump(ctx, _ppc);
                    Recomp.TailJump(ctx, __idTgt, __retThumb);
                }
                break;
            }
            // The Thumb bit of CPSR follows bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_ppc & 1u) << 5), 255);
        }
    }
}
