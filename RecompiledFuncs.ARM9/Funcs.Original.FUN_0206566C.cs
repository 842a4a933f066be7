using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0206566C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0206566Cu);
            // Bit 0 of LR marks Thumb state. It is cleared so a popped PC can be compared with
            // this value as a plain address.
            uint _return_target = ctx.R14 & ~1u;
            uint ein;
            // ------------------------------------------------------------
            // If we were called as a coroutine resume and the saved
            // return address lets us reach the right internal block,
            // jump there directly instead of executing from the top.
            // ------------------------------------------------------------
            if (Recomp.HasPendingResume) {
                // Each pending resume address maps to a label inside this routine. If none
                // matches, execution starts from the top.
                if (Recomp.TakePendingResume(0x02065686u))
                {
                    goto __resume_0x02065686;
                }
                else if (Recomp.TakePendingResume(0x02065696u))
                {
                    goto __block_0x02065696;
                }
                else if (Recomp.TakePendingResume(0x02065698u))
                {
                    goto __block_0x02065698;
                }
                else if (Recomp.TakePendingResume(0x020656A0u))
                {
                    goto __block_0x020656A0;
                }
                else if (Recomp.TakePendingResume(0x020656A2u))
                {
                    goto __block_0x020656A2;
                }
            }
            // --- Basic Block 1: 0x0206566C (entry) – 0x02065684 ---
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065660u, +10, true)
                             + CPUTiming.FetchCycles(0x02065680u, +3, true);
            Recomp.NoteBlock(ctx, 0x0206566Cu);
            // Due scheduler events are handled before this block changes any register or memory.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0206566Cu);
            ctx.R13 = ctx.R13 - 8u; /*       stmdb  sp!, {r3, lr} */
            Memory.Write32(ctx.R13 + 0u, ctx.R3);
            Memory.Write32(ctx.R13 + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, true);
            ctx.R13 = ctx.R13 - 40u; /*       sub    sp, sp, #0x28 */
            ctx.R2 = ctx.R0; /*       mov    r2, r0 */
            ctx.R0 = 2u; /*       mov    r0, #2 */
            // 2 << 10 = 0x800 (2048). It is stored at [SP], the first stack slot, so it reaches
            // the helper as its fifth argument.
            ctx.R0 = ctx.R0 << 10; /*       lsl    r0, r0, #0xa */
            Memory.Write32(ctx.R13 + 0u, ctx.R0);
            ctx.R3 = ctx.R1; /*       mov    r3, r1 */
            ctx.R1 = Loads.Word(ctx.R2 + 16u); /*       ldr    r1, [r2, #0x10] */
            ctx.R2 = Loads.Word(ctx.R2 + 44u); /*       ldr    r2, [r2, #0x2c] */
            // R0 points to the buffer, which is the 36 bytes above the stack argument.
            ctx.R0 = ctx.R13 + 4u; /*       add    r0, sp, #4 */
            {
                uint _a32_v = ctx.R1;
                uint _b32_v = 0x000000A4u;
                uint _r32 = _a32_v + _b32_v;
                ctx.N = (int)_r32 < 0; ctx.Z = _r32 == 0; ctx.C = _r32 < _a32_v;
                ctx.V = (int)((_a32_v ^ _r32) & (_b32_v ^ _r32)) < 0;
                ctx.R1 = _r32;
            } /*       adds   r1, #0xa4 */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032710u, false);
            // The odd value 0x02065687 is a Thumb return address for the next block.
            ctx.R14 = 0x02065687u;
            {
                Recomp.PushActiveCall(0x02065686u);
                Funcs.FUN_02032710(ctx);
                Recomp.PopActiveCall();
                // If the call is unwinding and cannot resume here, the routine returns at once.
                // Resuming later enters through the label below.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02065686u)) return; /*       bl     FUN_02032710 */
            }
__resume_0x02065686:
            // --- Basic Block 2: 0x02065686 – 0x02065690 ---
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065680u, +6, true);
            ctx.R0 = ctx.R13 + 4u; /*       add    r0, sp, #4 */
            ctx.R0 = Loads.Halfword(ctx.R0 + 30u); /*       ldrh   r0, [r0, #0x1e] */
            // Shifting left then right by 31 keeps only bit 0 of the halfword, so R0 is 0 or 1.
            // The halfword sits at offset 30 of the buffer, which is SP+34.
            ctx.R0 = (uint)((((int)ctx.R0)) << 31); /*       lsl    r0, r0, #0x1f */
            ctx.R0 = ctx.R0 >> 31; /*       lsr    r0, r0, #0x1f */
            {
                uint _r = ctx.R0 - 1u;
                ctx.Z = _r == 0;
            } /*       cmp    r0, #1 */
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02065696u, true);
                goto __block_0x02065696; /*       bne    .LAB_02065696 */
            }
            // --- Basic Block 3: 0x02065692 – 0x02065694 ---
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065680u, +2, true);
            ctx.R0 = 1u; /*       mov    r0, #1 */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02065698u, true);
            goto __block_0x02065698; /*       b      .LAB_02065698 */
        __block_0x02065696:
            // --- Basic Block 4: 0x02065696 – 0x02065696 ---
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065680u, +1, true);
            ctx.R0 = 0u; /*       mov    r0, #0 */
        __block_0x02065698:
            // --- Basic Block 5: 0x02065698 – 0x0206569A ---
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065680u, +2, true);
            {
                uint _a = ctx.R0;
                uint _b = 0u;
                uint _r = _a - _b;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _a >= _b;
                ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            } /*       cmp    r0, #0 */
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020656A0u, true);
                goto __block_0x020656A0; /*       beq    .LAB_020656a0 */
            }
            // --- Basic Block 6: 0x0206569C – 0x0206569E ---
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065680u, +2, true);
            // Bit 0 was set, so the routine returns zero. When it is clear, the stored word is
            // returned instead.
            ctx.R0 = 0u; /*       mov    r0, #0 */
            {
                uint _v = ctx.R0;
                ctx.N = (int)_v < 0;
                ctx.Z = _v == 0;
            };
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020656A2u, true);
            goto __block_0x020656A2; /*       b      .LAB_020656a2 */
        __block_0x020656A0:
            // --- Basic Block 7: 0x020656A0 – 0x020656A0 ---
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020656A0u, +1, true);
            // SP+36 is offset 32 of the buffer that starts at SP+4 and runs to the end of the
            // 40-byte frame. The helper fills this buffer.
            ctx.R0 = Loads.Word(ctx.R13 + 36u); /*       ldr    r0, [sp, #0x24] */
        __block_0x020656A2:
            // --- Basic Block 8: 0x020656A2 – 0x020656A4 ---
            do
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020656A0u, +2, true);
                ctx.R13 = ctx.R13 + 40u; /*       add    sp, sp, #0x28 */
                { uint _eio = ctx.R13;
                 uint _adr = _eio;
                 ctx.R3 = Memory.Read32(_adr + 0u);
                 // This is the PC popped from the frame saved at entry.
                 ein = Memory.Read32(_adr + 4u);
                 Scheduler.Cycles -= CPUTiming.SequentialSaving(_adr, 2, false);
                 ctx.R13 = _eio + 8u; }
                Scheduler.Cycles += CPUTiming.JumpCycles(ein, (ein & 1u) != 0u);
                // When the popped PC is the caller's return address, the Thumb flag (CPSR bit 5) is
                // set from its bit 0 and the routine returns.
                if ((ein & ~1u) == _return_target) { ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ein & 1u) << 5), 0xFF); return; };
                switch (ein & ~1u)
                {
                case 0x02065696u: goto __block_0x02065696;
                case 0x02065698u: goto __block_0x02065698;
                case 0x020656A0u: goto __block_0x020656A0;
                case 0x020656A2u: goto __block_0x020656A2;
                default:
                    // A target inside this routine that matches no known block cannot be reached,
                    // so it is reported as an error.
                    if ((ein & ~1u) >= 0x0206566Eu && (ein & ~1u) < 0x020656A6u)
                        throw Recomp.JumpError("FUN_0206566C", 0x020656A4u, ein); break;
                };
            }
            while (false);
            uint _lr = ctx.R14;
            // Any target outside this routine is dispatched through the indirect jump.
            Recomp.IndirectJump(ctx, ein);
            Recomp.TailJump(ctx, _lr, _return_target);
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ein & 1u) << 5), 0xFF);
        }
    }
}
