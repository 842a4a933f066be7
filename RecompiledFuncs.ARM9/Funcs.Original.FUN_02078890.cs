/*
 * Emulates one Thumb routine against the shared CPU context, memory and cycle scheduler. It saves
 * R3-R5 and the return address on the emulated stack, reads a table entry indexed by R0, and
 * builds a 16-bit value from R1 and a signed byte of that entry. It then calls a function pointer
 * reached through two loads from a fixed address. If that call returns a nonzero pointer whose
 * byte at offset 2 is above 1, it also calls FUN_02033404. Finally it pops the saved words and
 * returns to the popped address.
 */
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // @ 0x02078890 - 0x020788D0
        public static void FUN_02078890(RecompContext ctx)
        {
            Recomp.NoteEntry(34048144);
            // The caller's return address without its Thumb bit; the epilogue compares the popped
            // address against it to spot an ordinary return.
            uint interwork = ctx.R14 & ~1u;
            // When execution is being resumed after an unwind, control jumps straight to the
            // resume point that was recorded, skipping the prologue and the first call.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34048180u)) goto L34048180;
                if (Recomp.TakePendingResume(34048198u)) goto L34048198;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34048128, 8, thumb: true) + CPUTiming.FetchCycles(34048160, 10, thumb: true);
            Recomp.NoteBlock(ctx, 34048144);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34048144);
            uint t_16 = ctx.R13;
            uint t_17 = t_16 - 16;
            Memory.Write32(t_17, ctx.R3);
            Memory.Write32((t_17 + 4), ctx.R4);
            Memory.Write32((t_17 + 8), ctx.R5);
            Memory.Write32((t_17 + 12), ctx.R14);
            // The store cost is lowered by the sequential-access saving for the four consecutive
            // words.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t_17, 4, true);
            ctx.R13 = (t_16 - 16);
            uint t_25 = ctx.R1;
            uint t_26 = 0;
            uint t_27 = (t_25 + t_26);
            ctx.V = ((((t_25 ^ t_27) & (t_26 ^ t_27)) & 2147483648u) != 0);
            ctx.R2 = t_27;
            // Scales the index in R0 by 4 so it addresses word entries in the table loaded below.
            ctx.R1 = (ctx.R0 << 2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34048200);
            ctx.R0 = 34627536;
            ctx.R3 = 3;
            ctx.R5 = Loads.Word((ctx.R0 + ctx.R1));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34048204);
            ctx.R0 = 35242192;
            ctx.R3 = (uint)(sbyte)(Memory.Read8((ctx.R5 + ctx.R3)));
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R4 = 1;
            // Combines the sign-extended byte at entry offset 3 into bits 8-15 of R2, and the
            // later shifts keep only the low 16 bits. For example, R1 = 0x12 with byte 0xFF gives
            // 0xFFFFFF12, which becomes 0xFF12.
            ctx.R3 = (ctx.R3 << 8);
            ctx.R2 = (ctx.R2 | ctx.R3);
            ctx.R3 = Loads.Word(ctx.R0);
            ctx.R2 = (ctx.R2 << 16);
            ctx.R1 = (uint)(sbyte)(Memory.Read8((ctx.R5 + ctx.R4)));
            // The call target is the word at offset 40 of the structure reached through two loads.
            ctx.R3 = Loads.Word((ctx.R3 + 40));
            uint t_53 = (ctx.R2 >> 16);
            ctx.N = ((t_53 >> 31) != 0);
            ctx.Z = t_53 == 0;
            // Carry takes bit 15, which is the last bit the logical right shift moves out.
            ctx.C = ((ctx.R2 & 32768u) != 0);
            ctx.R2 = t_53;
            uint t_57 = ctx.R3;
            // The return address is the resume point 34048180 with bit 0 set, so the callee comes
            // back in Thumb state.
            ctx.R14 = 34048181;
            Scheduler.Cycles += CPUTiming.JumpCycles(t_57, ((t_57 & 1u) != 0u));
            ctx.R14 = 34048181;
            Recomp.LookupFunc(t_57)(ctx);
            // If the callee is unwinding and this point cannot take the resume, the routine stops
            // here without restoring the stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34048180u)) return;
        L34048180:
            Scheduler.Cycles += CPUTiming.FetchCycles(34048160, 2, thumb: true);
            uint t_62 = ctx.R0;
            uint t_63 = 0;
            uint t_64 = (t_62 - t_63);
            ctx.N = ((t_64 >> 31) != 0);
            ctx.Z = t_64 == 0;
            ctx.C = t_62 >= t_63;
            ctx.V = ((((t_62 ^ t_63) & (t_62 ^ t_64)) & 2147483648u) != 0);
            // A zero result skips the second call and goes straight to the epilogue.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34048198, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34048160, 3, thumb: true);
                ctx.R1 = (Memory.Read8((ctx.R0 + 2)));
                uint t_72 = ctx.R1;
                uint t_73 = 1;
                uint t_74 = (t_72 - t_73);
                ctx.N = ((t_74 >> 31) != 0);
                ctx.Z = t_74 == 0;
                ctx.C = t_72 >= t_73;
                ctx.V = ((((t_72 ^ t_73) & (t_72 ^ t_74)) & 2147483648u) != 0);
                // This signed less-or-equal test skips the call when the byte is 0 or 1.
                if (ctx.Z || (ctx.N != ctx.V))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34048198, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34048160, 1, thumb: true) + CPUTiming.FetchCycles(34048192, 3, thumb: true);
                    uint t_90 = ctx.R4;
                    uint t_91 = 0;
                    uint t_92 = (t_90 + t_91);
                    ctx.C = (t_92 < t_90);
                    ctx.V = ((((t_90 ^ t_92) & (t_91 ^ t_92)) & 2147483648u) != 0);
                    // R1 carries the constant 1 still held in R4, and R2 is cleared before the
                    // call.
                    ctx.R1 = t_92;
                    uint t_99 = 0;
                    ctx.N = ((t_99 >> 31) != 0);
                    ctx.Z = t_99 == 0;
                    ctx.R2 = t_99;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33764356, true);
                    ctx.R14 = 34048199;
                    Recomp.PushActiveCall(34048198u);
                    Funcs.FUN_02033404(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34048198u)) return;
                }
            }
        L34048198:
            uint t_113;
            do
            {
                Scheduler.Cycles += (1L + CPUTiming.FetchCycles(34048192, 1, thumb: true));
                uint t_108 = ctx.R13;
                uint t_109 = t_108;
                ctx.R3 = (Memory.Read32((t_109 + 0)));
                ctx.R4 = (Memory.Read32((t_109 + 4)));
                ctx.R5 = (Memory.Read32((t_109 + 8)));
                t_113 = Memory.Read32((t_109 + 12));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t_109, 4, false);
                ctx.R13 = t_108 + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(t_113, ((t_113 & 1u) != 0u));
                // A popped address equal to the caller's return address is an ordinary return.
                if ((t_113 & ~1u) == interwork) break;
                uint t_114 = (t_113 & ~1u);
                if (t_114 == 34048180u) goto L34048180;
                if (t_114 == 34048198u) goto L34048198;
                // Any other address from 34048146 to 34048207 inside this routine has no resume
                // label, so it is reported as an error.
                if (t_114 - 34048146u < 62u) throw Recomp.JumpError("FUN_02078890", 34048198u, t_113);
                uint t_115 = ctx.R14;
                Recomp.IndirectJump(ctx, t_113);
                // Addresses outside the routine run as an indirect jump followed by a tail jump
                // back toward the caller.
                Recomp.TailJump(ctx, t_115, interwork);
                break;
            } while (true);
            // CPSR bit 5, the Thumb state flag, is set from bit 0 of the popped address.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((t_113 & 1u) << 5), 0xFF);
        }
    }
}
