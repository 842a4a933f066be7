/*
 * Two routines run guest code on an emulated ARM9 and charge every fetch, load and jump to
 * Scheduler.Cycles. Each one handles due events at entry and can be re-entered at fixed resume
 * points. FUN_0205C7B4 stores 1 or 0 at a fixed byte address, depending on whether R0 is nonzero,
 * and then jumps to the address held in R3. FUN_0205C7CC saves registers on the emulated stack and
 * derives a base address from a word in memory. It calls FUN_0206A5FC, and only if that leaves R0
 * zero does it go on to FUN_0206A638, FUN_0206BF14, four word stores and a second FUN_0206A638.
 * Both routines finish by comparing their exit target with the caller's return address.
 */
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Memory = NTRModern.ARM9.Memory;
using Recomp = LibRecomp.ARM9.Recomp;
using RecompContext = LibRecomp.RecompContext;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{
    public static unsafe partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_0205C7B4(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0205C7B4);
                // The caller's return address with the Thumb bit cleared; an exit jump that lands
                // here counts as a plain return.
                uint ra0 = (ctx.R14 & unchecked((uint)(~1)));
                // A resume at 0x0205C7BC skips the test below and enters the store block with
                // whatever value R2 already holds.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0205C7BC))
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C7A0u, 3, true);
                    Recomp.NoteBlock(ctx, 0x0205C7B4);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0205C7B4);
                    ctx.R2 = 0x1U;
                    {
                        // This is a compare of R0 against 0, so C always ends true and V always
                        // ends false; only Z decides the branch.
                        uint lhs = ctx.R0, rhs = 0U, res = lhs - rhs;
                        ctx.N = ((int)res < 0); ctx.Z = (res == 0U);
                        ctx.C = (lhs >= rhs); ctx.V = ((int)((lhs ^ rhs) & (lhs ^ res)) < 0);
                    }
                    // A nonzero R0 keeps R2 = 1 and jumps straight to the store.
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C7BCu, true);
                        goto L_0205C7C4;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C7A0u, 1, true);
                    ctx.R2 = 0x0U;
                    // For R0 = 0, R2 becomes 0 and N and Z are refreshed as a flag-setting move
                    // would do, while C and V keep the compare's values.
                    ctx.N = ((int)(ctx.R2) < 0); ctx.Z = (ctx.R2 == 0U);
                }
                L_0205C7C4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C7A0u, 2, true) + CPUTiming.FetchCycles(0x0205C7C0u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205C7C4u);
                ctx.R1 = 0x0219C078U;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205C7C8u);
                ctx.R3 = 0x0205C6E1U;
                // Only the low byte of R2 is written. For example, R0 = 5 stores 1 and R0 = 0
                // stores 0.
                Memory.Write8(ctx.R1, (byte)ctx.R2);
                {
                    uint ra = ctx.R3;
                    // Bit 0 of the target selects Thumb timing; 0x0205C6E1 has it set.
                    Scheduler.Cycles += CPUTiming.JumpCycles(ra, (ra & 1) != 0);
                    if ((ra & unchecked((uint)(~1))) != ra0)
                    {
                        // A target equal to the store block's own address loops back to the store,
                        // and any other target inside this routine's range raises a JumpError.
                        if ((ra & unchecked((uint)(~1))) == 0x0205C7BC) goto L_0205C7C4;
                        if ((ra & unchecked((uint)(~1))) >= 0x0205C7B6 && (ra & unchecked((uint)(~1))) < 0x0205C7CC) throw Recomp.JumpError("FUN_0205C7B4", 0x0205C7C2, ra);
                        uint ra_call = ctx.R14;
                        // Any other target is run through IndirectJump, and then TailJump gets R14
                        // as it stood before that call, together with ra0.
                        Recomp.IndirectJump(ctx, ra);
                        Recomp.TailJump(ctx, ra_call, ra0);
                    }
                }
                // CPSR bit 5, the Thumb bit, is set from bit 0 of R14 and all other bits are kept.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((ctx.R14 & 1U) << 5), 0xFF);
            }

            public static void FUN_0205C7CC(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0205C7CC);
                uint ra0 = (ctx.R14 & unchecked((uint)(~1)));
                // Each resume address is a call's return site, so a resumed run continues just
                // after the matching call.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0205C7E6)) goto L_0205C7E6;
                    if (Recomp.TakePendingResume(0x0205C7F4)) goto L_0205C7F4;
                    if (Recomp.TakePendingResume(0x0205C7FE)) goto L_0205C7FE;
                    if (Recomp.TakePendingResume(0x0205C810)) goto L_0205C810;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C7C0u, 10, true) + CPUTiming.FetchCycles(0x0205C7E0u, 3, true);
                Recomp.NoteBlock(ctx, 0x0205C7CC);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0205C7CC);
                {
                    // Pushes R3 to R7 and R14 as 24 bytes with R3 at the lowest address, and only
                    // then lowers R13. SequentialSaving takes back cycles for the six consecutive
                    // accesses.
                    uint addr = ctx.R13 - 24;
                    Memory.Write32(addr + 0, ctx.R3);
                    Memory.Write32(addr + 4, ctx.R4);
                    Memory.Write32(addr + 8, ctx.R5);
                    Memory.Write32(addr + 12, ctx.R6);
                    Memory.Write32(addr + 16, ctx.R7);
                    Memory.Write32(addr + 20, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, true);
                    ctx.R13 -= 24;
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205C814u);
                ctx.R0 = 0x0219E1ECU;
                ctx.R2 = 0x67U;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R0 = 0x1EU;
                // 0x1E << 4 = 0x1E0, so a loaded word of 0x02200000 gives R5 = 0x022001E0.
                ctx.R0 = ctx.R0 << (int)((4 & 0x1F));
                ctx.R5 = (uint)(ctx.R1 + ctx.R0);
                {
                    // Adding 0 copies R5 into R0 and clears C and V, while N and Z keep their
                    // earlier values.
                    uint lhs = ctx.R5, rhs = 0U, res = lhs + rhs;
                    ctx.C = (res < lhs); ctx.V = ((int)((lhs ^ res) & (rhs ^ res)) < 0);
                    ctx.R0 = res;
                }
                ctx.R1 = 0x1U;
                ctx.R6 = 0x1U;
                ctx.R7 = ctx.R2;
                // R7 takes the 0x67 from R2 for later use, and the flags follow R7 as in a
                // flag-setting move.
                ctx.N = ((int)(ctx.R7) < 0); ctx.Z = (ctx.R7 == 0U);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A5FCu, true);
                // The return site has bit 0 set so the callee returns in Thumb state;
                // PushActiveCall and PopActiveCall bracket the call.
                ctx.R14 = 0x0205C7E7U;
                Recomp.PushActiveCall(0x0205C7E6);
                Funcs.FUN_0206A5FC(ctx);
                Recomp.PopActiveCall();
                // While the emulator is unwinding, the routine returns at once unless the resume
                // target is this site.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205C7E6)) return;
                L_0205C7E6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C7E0u, 2, true);
                {
                    uint lhs = ctx.R0, rhs = 0U, res = lhs - rhs;
                    ctx.N = ((int)res < 0); ctx.Z = (res == 0U);
                    ctx.C = (lhs >= rhs); ctx.V = ((int)((lhs ^ rhs) & (lhs ^ res)) < 0);
                }
                // A nonzero R0 from FUN_0206A5FC skips all remaining work and goes straight to the
                // restore.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C810u, true);
                    goto L_0205C810;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C7E0u, 5, true);
                {
                    uint lhs = ctx.R5, rhs = 0U, res = lhs + rhs;
                    ctx.C = (res < lhs); ctx.V = ((int)((lhs ^ res) & (rhs ^ res)) < 0);
                    ctx.R0 = res;
                }
                ctx.R1 = 0x0U;
                // R4 is cleared here and is later used as the value for the four word stores.
                ctx.R4 = ctx.R1;
                ctx.N = ((int)(ctx.R4) < 0); ctx.Z = (ctx.R4 == 0U);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A638u, true);
                ctx.R14 = 0x0205C7F5U;
                Recomp.PushActiveCall(0x0205C7F4);
                Funcs.FUN_0206A638(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205C7F4)) return;
                L_0205C7F4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C7E0u, 5, true);
                // R0, R1 and R2 are reloaded from R5, R6 and R7 as the arguments to FUN_0206BF14.
                ctx.R0 = ctx.R5;
                ctx.R1 = ctx.R6;
                {
                    uint lhs = ctx.R7, rhs = 0U, res = lhs + rhs;
                    ctx.N = ((int)res < 0); ctx.Z = (res == 0U);
                    ctx.C = (res < lhs); ctx.V = ((int)((lhs ^ res) & (rhs ^ res)) < 0);
                    ctx.R2 = res;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BF14u, true);
                ctx.R14 = 0x0205C7FFU;
                Recomp.PushActiveCall(0x0205C7FE);
                Funcs.FUN_0206BF14(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205C7FE)) return;
                L_0205C7FE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C7E0u, 1, true) + CPUTiming.FetchCycles(0x0205C800u, 8, true);
                // Writes R4 at +0x20, +0x28 and +0x2C and R4 - 1 at +0x24. If R4 is still 0, +0x24
                // receives 0xFFFFFFFF.
                Memory.Write32(ctx.R5 + 0x20U, ctx.R4);
                ctx.R0 = (uint)(ctx.R4 - 0x1U);
                Memory.Write32(ctx.R5 + 0x24U, ctx.R0);
                Memory.Write32(ctx.R5 + 0x28U, ctx.R4);
                ctx.R0 = ctx.R5;
                {
                    uint lhs = ctx.R6, rhs = 0U, res = lhs + rhs;
                    ctx.N = ((int)res < 0); ctx.Z = (res == 0U);
                    ctx.C = (res < lhs); ctx.V = ((int)((lhs ^ res) & (rhs ^ res)) < 0);
                    ctx.R1 = res;
                }
                Memory.Write32(ctx.R5 + 0x2CU, ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A638u, true);
                ctx.R14 = 0x0205C811U;
                Recomp.PushActiveCall(0x0205C810);
                Funcs.FUN_0206A638(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205C810)) return;
                L_0205C810:
                uint ra;
                {
                    // Pops the six saved words, with the extra cycle charged for the
                    // load-multiple. The saved R14 goes to ra rather than to a register.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0205C800u, 1, true);
                    uint addr = ctx.R13;
                    ctx.R3 = Memory.Read32(addr);
                    ctx.R4 = Memory.Read32(addr + 4);
                    ctx.R5 = Memory.Read32(addr + 8);
                    ctx.R6 = Memory.Read32(addr + 12);
                    ctx.R7 = Memory.Read32(addr + 16);
                    ra = Memory.Read32(addr + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, false);
                    ctx.R13 = addr + 24;
                    Scheduler.Cycles += CPUTiming.JumpCycles(ra, (ra & 1) != 0);
                    // Matching ra0 is an ordinary return. Equal to 0x0205C810, it reruns the
                    // restore, and other targets inside the routine raise a JumpError.
                    if ((ra & unchecked((uint)(~1))) != ra0)
                    {
                        if ((ra & unchecked((uint)(~1))) == 0x0205C810) goto L_0205C810;
                        if ((ra & unchecked((uint)(~1))) >= 0x0205C7CE && (ra & unchecked((uint)(~1))) < 0x0205C818) throw Recomp.JumpError("FUN_0205C7CC", 0x0205C810, ra);
                        uint ra_call = ctx.R14;
                        Recomp.IndirectJump(ctx, ra);
                        Recomp.TailJump(ctx, ra_call, ra0);
                    }
                }
                // The Thumb bit comes from bit 0 of the popped return address.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((ra & 1U) << 5), 0xFF);
            }
        }
    }
}
