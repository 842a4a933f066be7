/*
 * Runs the Thumb routine at 0x02006CA8 on ctx. It saves r3, r4 and lr, reserves a 12-byte stack
 * block and stores the block's address at [r0+0x10]. It fills the block with a flag, r1 and r2,
 * then calls FUN_02006618 with r1 = 5 and r2 = 1. The flag is 1 when bit 0x20 of the word at
 * [r0+0xC] is set and 0 otherwise. r0 comes back as FUN_02006618 leaves it, and r3 and r4 are
 * restored from the stack.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static void FUN_02006CA8(RecompContext ctx) {
            Recomp.NoteEntry(0x02006CA8u);
            // This is the caller's return address with the Thumb bit cleared; the popped pc is
            // compared against it to recognise a plain return.
            var __retThumb = ctx.R14 & ~1u;
            // When a resume is pending for one of these labels, execution re-enters there and
            // skips the prologue.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02006CBCu)) goto L_02006CBC;
                if (Recomp.TakePendingResume(0x02006CBEu)) goto L_02006CBE;
                if (Recomp.TakePendingResume(0x02006CCCu)) goto L_02006CCC;
            }
            // 02006CA8: push {r3,r4,lr}
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006CA0u, 8, true);
            Recomp.NoteBlock(ctx, 0x02006CA8u);
            // Pending events are serviced once, after the prologue's fetch cycles are charged and
            // before any register is stored.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02006CA8u);
            {
                // Stores r3, r4 and lr upward from the lowered sp; the pop below reads them back
                // at the same offsets 0, 4 and 8.
                uint _madd = ctx.R13, _mptr = _madd - 12u; ctx.R13 = _mptr;
                Memory.Write32(_mptr + 0, ctx.R3);
                Memory.Write32(_mptr + 4, ctx.R4);
                Memory.Write32(_mptr + 8, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_mptr, 3, true);
            }
            // 02006CAA: sub sp, #0xc
            ctx.R13 = ctx.R13 - 12u;
            // 02006CAC: add r3, sp, #0
            ctx.R3 = ctx.R13;
            // 02006CAE: str r3, [r0, #0x10]
            Memory.Write32(ctx.R0 + 16u, ctx.R3);
            // 02006CB0: ldr r4, [r0, #0xc]
            ctx.R4 = Loads.Word(ctx.R0 + 12u);
            // 02006CB2: mov r3, #0x20
            ctx.R3 = 32u;
            // 02006CB4: tst r3, r4
            {
                // Only Z is updated. For example, [r0+0xC] = 0x25 gives 0x20, so Z is false and r3
                // = 1, while 0x05 gives 0, so Z is true and r3 = 0.
                uint _v = ctx.R3 & ctx.R4;
                ctx.Z = _v == 0u;
            }
            // 02006CB6: beq L_02006CBC
            if (ctx.Z == true) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02006CBCu, true); goto L_02006CBC; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006CA0u, 2, true);
            // 02006CB8: mov r3, #1
            ctx.R3 = 1u;
            // 02006CBA: b L_02006CBE
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02006CBEu, true); goto L_02006CBE;
L_02006CBC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006CA0u, 1, true);
            // 02006CBC: mov r3, #0
            ctx.R3 = 0u;
L_02006CBE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006CA0u, 1, true) + CPUTiming.FetchCycles(0x02006CC0u, 6, true);
            // 02006CBE: str r1, [sp, #4]
            Memory.Write32(ctx.R13 + 4u, ctx.R1);
            // 02006CC0: str r2, [sp, #8]
            Memory.Write32(ctx.R13 + 8u, ctx.R2);
            // 02006CC2: mov r1, #5
            ctx.R1 = 5u;
            // 02006CC4: mov r2, #1
            {
                uint _v = 1u;
                ctx.N = (int)_v < 0;
                ctx.Z = _v == 0u;
                ctx.R2 = _v;
            }
            // 02006CC6: str r3, [sp]
            Memory.Write32(ctx.R13 + 0, ctx.R3);
            // 02006CC8: bl FUN_02006618
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02006618u, true);
            // Bit 0 of the link value marks a Thumb return to 0x02006CCC, the same address
            // registered as the active call.
            ctx.R14 = 0x02006CCDu; {
            Recomp.PushActiveCall(0x02006CCCu);
            Funcs.FUN_02006618(ctx);
            Recomp.PopActiveCall();
            // When unwinding and the resume is not at 0x02006CCC, the routine returns at once
            // without running the epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02006CCCu)) { return; } }
L_02006CCC:
            // 02006CCC: add sp, #0xc
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02006CC0u, 2, true);
            // Frees the 12-byte block so sp points at the saved r3.
            ctx.R13 = ctx.R13 + 12u;
            uint _ppa = ctx.R13;
            // 02006CCE: pop {r3,r4,pc}
            uint _pptr = _ppa;
            ctx.R3 = Memory.Read32(_pptr + 0);
            ctx.R4 = Memory.Read32(_pptr + 4);
            uint _ppc = Memory.Read32(_pptr + 8);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_pptr, 3, false);
            ctx.R13 = _ppa + 12u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_ppc, (_ppc & 1u) != 0u);
            // Only a popped target other than the caller's return address goes through the
            // dispatch below.
            if ((_ppc & ~1u) != __retThumb) {
                switch (_ppc & ~1u) {
                    case 0x02006CBCu: goto L_02006CBC;
                    case 0x02006CBEu: goto L_02006CBE;
                    default: break;
                }
                // Unsigned subtraction folds both bounds into one compare. 0x02006CC0 gives 0x16 <
                // 0x26 and throws, while 0x02006CA8 wraps to 0xFFFFFFFE and falls through to the
                // indirect jump.
                if ((_ppc & ~1u) - 0x02006CAAu < (0x02006CD0u - 0x02006CAAu)) throw Recomp.JumpError("FUN_02006CA8", 0x02006CCEu, _ppc);
                // lr is read before IndirectJump, so TailJump gets the value from before the jump.
                var __idTgt = ctx.R14;
                Recomp.IndirectJump(ctx, _ppc);
                Recomp.TailJump(ctx, __idTgt, __retThumb);
            }
            // Clears CPSR bit 5 and sets it from bit 0 of the popped address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_ppc & 1u) << 5), 255);
        }
    }
}
