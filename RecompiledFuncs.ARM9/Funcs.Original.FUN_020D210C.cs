/*
 * Works on the fields that FUN_020D209C fills in a structure at r0, which is kept in r4. It writes
 * the same pool constant at offset 0, passes the word at 0x20 to FUN_0202F6B4 and the word at 0x1C
 * to FUN_0202F410, then calls FUN_02023118 on the sub-object at offset 4. The routine returns the
 * structure pointer in r0. Cycles are charged throughout, and each call site can be resumed after
 * an unwind.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // thumb_func_start FUN_020d210c
        public static void FUN_020D210C(RecompContext ctx)
        {
            // Recorded before the resume dispatch, so resumed runs are noted too.
            Recomp.NoteEntry(0x020D210C /* FUN_020d210c */);
            // Holds the caller's return address without bit 0, compared with the popped pc at the
            // end.
            var ldr_ret = ctx.R14 & ~1U; // cache: ldmia

            // A pending resume continues after the matching call and skips the push.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020D211A /* _020d211a */)) goto _020d211a;
                if (Recomp.TakePendingResume(0x020D2120 /* _020d2120 */)) goto _020d2120;
                if (Recomp.TakePendingResume(0x020D2126 /* DAT_020d2126 */)) goto DAT_020d2126;
            }

            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020D2100 /* DAT_020d2100 */, 7, true);

            Recomp.NoteBlock(ctx, 0x020D210C /* FUN_020d210c */);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D210C /* FUN_020d210c */);

            {
                // push {r4,r14}
                uint sp = ctx.R13;
                // r4 goes to sp-8 and lr to sp-4, the order the final pop reads them back.
                uint addr = sp - 8u;
                Memory.Write32(addr, ctx.R4);
                Memory.Write32(addr + 4, ctx.R14);
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(addr, 2, true);
                ctx.R13 = sp - 8u;
            }
            {
                // adds r4,r0,#0
                uint lhs = ctx.R0;
                // r4 keeps the structure pointer across all three calls, because r0 is overwritten
                // for each argument.
                uint imm = 0u;
                uint result = lhs + imm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (imm ^ result)) < 0;
                ctx.R4 = result;
            }

            // The literal-pool load is charged as a word read, but r0 receives the fixed value
            // directly.
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x020D212C /* DAT_020d212c */);
            // ldr r0,[0x020d212c]
            ctx.R0 = 34681048u; // 0x021130d8
            // Offset 0 is set to the same constant that FUN_020D209C stores there.
            Memory.Write32(ctx.R4, ctx.R0);
            // ldr r0,[r4,#0x20]
            ctx.R0 = Loads.Word(ctx.R4 + 32u);
            // FUN_0202F6B4 receives the word at +0x20, where FUN_020D209C stored FUN_0202F5DC's
            // result.
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0202f6b4 /* FUN_0202f6b4 */, true);
            ctx.R14 = 0x020D211b /* _020d211a+1 */;
            Recomp.PushActiveCall(0x020D211A /* _020d211a */);
            FUN_0202F6B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D211A /* _020d211a */)) return;
            _020d211a:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020D2100 /* DAT_020d2100 */, 3, true);
            // ldr r0,[r4,#0x1c]
            ctx.R0 = Loads.Word(ctx.R4 + 28u);
            // FUN_0202F410 receives the word at +0x1C, which FUN_020D209C filled from
            // FUN_0202E420.
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0202f410 /* FUN_0202f410 */, true);
            ctx.R14 = 0x020D2121 /* _020d2120+1 */;
            Recomp.PushActiveCall(0x020D2120 /* _020d2120 */);
            FUN_0202F410(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D2120 /* _020d2120 */)) return;
            _020d2120:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020D2120 /* _020d2120 */, 3, true);
            {
                // adds r0,r4,#4
                uint lhs = ctx.R4;
                // r0 = r4 + 4, the same sub-object FUN_020D209C passed to FUN_020339D8, now given
                // to FUN_02023118.
                uint imm = 4u;
                uint result = lhs + imm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (imm ^ result)) < 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02023118 /* FUN_02023118 */, true);
            ctx.R14 = 0x020D2127 /* DAT_020d2126+1 */;
            Recomp.PushActiveCall(0x020D2126 /* DAT_020d2126 */);
            FUN_02023118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D2126 /* DAT_020d2126 */)) return;
            DAT_020d2126:
            Scheduler.Cycles += 1 + (long)CPUTiming.FetchCycles(0x020D2120 /* _020d2120 */, 2, true);
            {
                // adds r0,r4,#0
                uint lhs = ctx.R4;
                // Returns the structure pointer in r0.
                uint imm = 0u;
                uint result = lhs + imm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (imm ^ result)) < 0;
                ctx.R0 = result;
            }

            // pop {r4,pc}
            {
                uint sp = ctx.R13;
                uint addr = sp;
                ctx.R4 = Memory.Read32(addr);
                // The second word is the saved lr, which becomes the new pc.
                uint pop_1 = Memory.Read32(addr + 4);
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(addr, 2, false);
                ctx.R13 = sp + 8u;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(pop_1, (pop_1 & 1) != 0);
                // A popped address equal to the entry lr, ignoring bit 0, ends the method as a
                // normal return.
                if ((pop_1 & ~1U) != ldr_ret) {
                    // Tail-call: pop target differs from return address.
                    if ((pop_1 & ~1U) >= 0x020D210E /* _020d210e */ && (pop_1 & ~1U) < 0x020D2130 /* _020d2130 */) {
                        // A target inside [0x020D210E, 0x020D2130) has no label in this method, so
                        // it is raised as an error.
                        throw Recomp.JumpError("FUN_020D210C", 0x020D2128 /* _020d2128 */, pop_1);
                    }
                    // A target outside the routine goes through IndirectJump, then TailJump
                    // receives the lr from before that jump and ldr_ret.
                    var saved_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, pop_1);
                    Recomp.TailJump(ctx, saved_lr, ldr_ret);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((pop_1 & 1U) << 5), 0xFF);
            }
        }
    }
}
