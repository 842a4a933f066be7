/*
 * Sets up the structure at r0, which is kept in r5. It writes a literal-pool word at offset 0 and
 * runs FUN_020339D8, FUN_0202E420 and FUN_020339F4 on the sub-object at offset 4, storing the
 * FUN_0202E420 result at 0x1C. It then loops on FUN_020623F4(r5+4), calling FUN_020249A8 each time
 * the test returns 0. Once the test is nonzero, FUN_0202F5DC(word at 0x1C, 1, 1) supplies a
 * pointer X. X goes to 0x20, X+4 goes to 0x24, and four fixed words are written relative to
 * X+4+0x160. The routine returns the structure pointer in r0.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // thumb_func_start FUN_020d209c
        public static void FUN_020D209C(RecompContext ctx)
        {
            // Recorded before the resume dispatch, so a resumed run is noted as an entry as well.
            Recomp.NoteEntry(0x020D209C /* FUN_020d209c */);
            // Holds the caller's return address without bit 0, for the check at the final pop.
            var ldr_ret = ctx.R14 & ~1U; // cache: ldmia

            // Besides the call return sites, the loop labels _020d20c2 and _020d20c6 can also be
            // resumed; none of these redo the push.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020D20AA /* _020d20aa */)) goto _020d20aa;
                if (Recomp.TakePendingResume(0x020D20B6 /* _020d20b6 */)) goto _020d20b6;
                if (Recomp.TakePendingResume(0x020D20C0 /* DAT_020d20c0 */)) goto DAT_020d20c0;
                if (Recomp.TakePendingResume(0x020D20C2 /* _020d20c2 */)) goto _020d20c2;
                if (Recomp.TakePendingResume(0x020D20C6 /* _020d20c6 */)) goto _020d20c6;
                if (Recomp.TakePendingResume(0x020D20CC /* _020d20cc */)) goto _020d20cc;
                if (Recomp.TakePendingResume(0x020D20DC /* DAT_020d20dc */)) goto DAT_020d20dc;
            }

            Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x020D2080 /* DAT_020d2080 */, 2, true) + CPUTiming.FetchCycles(0x020D20A0 /* _020d20a0 */, 5, true));

            Recomp.NoteBlock(ctx, 0x020D209C /* FUN_020d209c */);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D209C /* FUN_020d209c */);

            {
                // push {r3,r4,r5,r14}
                uint sp = ctx.R13;
                // Four words go to sp-16: r3 first and lr last. The pop at the end reads them back
                // in the same order.
                uint addr = sp - 16u;
                Memory.Write32(addr, ctx.R3);
                Memory.Write32(addr + 4, ctx.R4);
                Memory.Write32(addr + 8, ctx.R5);
                Memory.Write32(addr + 12, ctx.R14);
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(addr, 4, true);
                ctx.R13 = sp - 16u;
            }

            // adds r5,r0,#0
            ctx.R5 = ctx.R0;

            // The literal-pool load is charged as a word read, but r0 receives the fixed value
            // directly instead of reading memory.
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x020D2100 /* DAT_020d2100 */);
            // ldr r0,[0x020d2100]
            ctx.R0 = 34681048u; // 0x021130d8
            // The first word of the structure is set to that constant. FUN_020D210C writes the
            // same value there.
            Memory.Write32(ctx.R5, ctx.R0);
            {
                // adds r0,r5,#4
                uint lhs = ctx.R5;
                // r0 = r5 + 4, the sub-object that FUN_020339D8, FUN_020339F4 and FUN_020623F4 all
                // receive.
                uint imm = 4u;
                uint result = lhs + imm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (imm ^ result)) < 0;
                ctx.R0 = result;
            }

            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020339D8 /* FUN_020339d8 */, true);
            ctx.R14 = 0x020D20AB /* _020d20aa+1 */;
            Recomp.PushActiveCall(0x020D20AA /* _020d20aa */);
            FUN_020339D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D20AA /* _020d20aa */)) return;
            _020d20aa:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020D20A0 /* _020d20a0 */, 6, true);
            // Sets up FUN_0202E420's arguments: r0 = a second pool constant, r1 = r5 + 4, and r2 =
            // r3 = 0.
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x020D2104 /* DAT_020d2104 */);
            // ldr r0,[0x020d2104]
            ctx.R0 = 34680630u; // 0x02112f36
            {
                // adds r1,r5,#4
                uint lhs = ctx.R5;
                uint imm = 4u;
                uint result = lhs + imm;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (imm ^ result)) < 0;
                ctx.R1 = result;
            }

            // movs r2,#0
            ctx.R2 = 0u;
            {
                // movs r3,#0
                uint imm = 0u;
                ctx.N = (int)imm < 0;
                ctx.Z = imm == 0;
                ctx.R3 = imm;
            }
            // FUN_0202E420's return value is stored at r5+0x1C right after the label. FUN_0202F5DC
            // reads it back later, and FUN_020D210C passes it to FUN_0202F410.
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0202e420 /* FUN_0202e420 */, true);
            ctx.R14 = 0x020D20B7 /* _020d20b6+1 */;
            Recomp.PushActiveCall(0x020D20B6 /* _020d20b6 */);
            FUN_0202E420(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D20B6 /* _020d20b6 */)) return;
            _020d20b6:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020D20A0 /* _020d20a0 */, 5, true);

            // str r0,[r5,#0x1c]
            Memory.Write32(ctx.R5 + 28u, ctx.R0);
            {
                // adds r0,r5,#4
                uint lhs = ctx.R5;
                // Only C and V are updated here; the following movs sets N and Z.
                uint imm = 4u;
                uint result = lhs + imm;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (imm ^ result)) < 0;
                ctx.R0 = result;
            }
            {
                // movs r1,#0
                uint imm = 0u;
                // r1 = 0 is FUN_020339F4's second argument.
                ctx.N = (int)imm < 0;
                ctx.Z = imm == 0;
                ctx.R1 = imm;
            }
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020339f4 /* FUN_020339f4 */, true);
            ctx.R14 = 0x020D20C1 /* _020d20c0+1 */;
            Recomp.PushActiveCall(0x020D20C0 /* DAT_020d20c0 */);
            FUN_020339F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D20C0 /* DAT_020d20c0 */)) return;
            DAT_020d20c0:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020D20C0 /* DAT_020d20c0 */, 1, true);
            // Branches to the loop test, so FUN_020249A8 does not run before the first
            // FUN_020623F4 check.
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020D20C6 /* _020d20c6 */, true);
            goto _020d20c6;

            // Loop body. It is reached from the zero branch below, from a resume, or from a popped
            // address that matches this label.
            _020d20c2:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020D20C0 /* DAT_020d20c0 */, 2, true);
            // This block starts a loop, so events are checked on every pass; a long wait therefore
            // still services scheduled events.
            Recomp.NoteBlock(ctx, 0x020D20C2 /* _020d20c2 */);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D20C2 /* _020d20c2 */);
            // L_020d20c2
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020249a8 /* FUN_020249a8 */, true);
            ctx.R14 = 0x020D20C7 /* _020d20c6+1 */;
            Recomp.PushActiveCall(0x020D20C6 /* _020d20c6 */);
            FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D20C6 /* _020d20c6 */)) return;
            _020d20c6:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020D20C0 /* DAT_020d20c0 */, 3, true);
            {
                // adds r0,r5,#4
                uint lhs = ctx.R5;
                // r0 is rebuilt as r5 + 4 on every pass, because FUN_020249A8 may change it.
                uint imm = 4u;
                uint result = lhs + imm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (imm ^ result)) < 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020623f4 /* FUN_020623f4 */, true);
            ctx.R14 = 0x020D20cd /* _020d20cc+1 */;
            Recomp.PushActiveCall(0x020D20CC /* _020d20cc */);
            FUN_020623F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D20CC /* _020d20cc */)) return;
            _020d20cc:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020D20C0 /* DAT_020d20c0 */, 2, true);
            {
                // cmp r0,#0
                uint lhs = ctx.R0;
                // Comparing with 0 sets Z exactly when FUN_020623F4 returned 0, so the loop
                // repeats until the call returns nonzero.
                uint imm = 0u;
                uint result = lhs - imm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = lhs >= imm;
                ctx.V = (int)((lhs ^ imm) & (lhs ^ result)) < 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020d20c2 /* _020d20c2 */, true);
                goto _020d20c2;
            }

            // Loop exit: FUN_0202F5DC receives r0 = the word at r5+0x1C, r1 = 1 and r2 = 1.
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020D20C0 /* DAT_020d20c0 */, 6, true);
            // ldr r0,[r5,#0x1c]
            ctx.R0 = Loads.Word(ctx.R5 + 28u);

            // movs r1,#1
            ctx.R1 = 1u;

            // movs r2,#1
            ctx.R2 = 1u;
            {
                // movs r4,#1
                uint imm = 1u;
                // r4 = 1 is read again after the call to build 1 << 19.
                ctx.N = (int)imm < 0;
                ctx.Z = imm == 0;
                ctx.R4 = imm;
            }
            // FUN_0202F5DC's result X is used as the base address for every store that follows.
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0202f5dc /* FUN_0202f5dc */, true);
            ctx.R14 = 0x020D20dd /* DAT_020d20dc+1 */;
            Recomp.PushActiveCall(0x020D20DC /* DAT_020d20dc */);
            FUN_0202F5DC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D20DC /* DAT_020d20dc */)) return;
            DAT_020d20dc:
            Scheduler.Cycles += 1 + (long)(CPUTiming.FetchCycles(0x020D20C0 /* DAT_020d20c0 */, 2, true) + CPUTiming.FetchCycles(0x020D20E0 /* DAT_020d20e0 */, 16, true));

            // adds r1,r0,#4
            ctx.R1 = ctx.R0 + 4u;

            // str r0,[r5,#0x20]
            Memory.Write32(ctx.R5 + 32u, ctx.R0);
            // 22 << 4 = 352 = 0x160. Added to r1 = X + 4, this gives r1 = X + 0x164.
            ctx.R0 = 22u;
            ctx.R0 = ctx.R0 << 4;

            // str r1,[r5,#0x24]
            Memory.Write32(ctx.R5 + 36u, ctx.R1);

            // adds r1,r1,r0
            ctx.R1 = ctx.R1 + ctx.R0;
            // 1 << 19 = 0x80000, built from r4 = 1. It is stored at X + 0x164 + 0x24 = X + 0x188.
            ctx.R0 = ctx.R4 << 19;

            // str r0,[r1,#0x24]
            Memory.Write32(ctx.R1 + 36u, ctx.R0);
            // 6 << 16 = 0x60000, stored at X + 0x18C.
            ctx.R0 = 6u;
            ctx.R0 = ctx.R0 << 16;

            // str r0,[r1,#0x28]
            Memory.Write32(ctx.R1 + 40u, ctx.R0);
            // 14 << 14 = 0x38000, stored at X + 0x190.
            ctx.R0 = 14u;
            ctx.R0 = ctx.R0 << 14;

            // str r0,[r1,#0x2c]
            Memory.Write32(ctx.R1 + 44u, ctx.R0);
            // ldr r0,[0x020d2108]
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x020D2108 /* DAT_020d2108 */);
            // 0xFFFFF000 is stored at X + 0x174. For example, with X = 0x02200000 the four stores
            // land at 0x02200188, 0x0220018C, 0x02200190 and 0x02200174.
            ctx.R0 = 4294963200u; // 0xfffff000

            // str r0,[r1,#0x10]
            Memory.Write32(ctx.R1 + 16u, ctx.R0);
            {
                // adds r0,r5,#0
                uint lhs = ctx.R5;
                // Returns the structure pointer in r0.
                uint imm = 0u;
                uint result = lhs + imm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (imm ^ result)) < 0;
                ctx.R0 = result;
            }

            // pop {r3,r4,r5,pc}
            {
                uint sp = ctx.R13;
                uint addr = sp;
                ctx.R3 = Memory.Read32(addr);
                ctx.R4 = Memory.Read32(addr + 4);
                ctx.R5 = Memory.Read32(addr + 8);
                // The fourth word is the saved lr, which becomes the new pc.
                uint pop_3 = Memory.Read32(addr + 12);
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(addr, 4, false);
                ctx.R13 = sp + 16u;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(pop_3, (pop_3 & 1) != 0);
                // A popped address equal to the entry lr, ignoring bit 0, is a plain return to the
                // C# caller.
                if ((pop_3 & ~1U) != ldr_ret) {
                    // Tail-call: pop target differs from return address.
                    switch (pop_3 & ~1U) {
                        // A popped address equal to one of the loop labels continues inside this
                        // method instead of leaving it.
                        case 0x020D20C2 /* _020d20c2 */: goto _020d20c2;
                        case 0x020D20C6 /* _020d20c6 */: goto _020d20c6;
                        default: break;
                    }
                    // Any other target within this routine's range has no label to jump to, so it
                    // is raised as an error.
                    if ((pop_3 & ~1U) >= 0x020D209E /* _020d209e */ && (pop_3 & ~1U) < 0x020D210C /* FUN_020d210c */) {
                        throw Recomp.JumpError("FUN_020D209C", 0x020D20FE /* _020d20fe */, pop_3);
                    }
                    // A target outside the routine is run through IndirectJump, then TailJump is
                    // given the lr from before that jump and ldr_ret.
                    var saved_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, pop_3);
                    Recomp.TailJump(ctx, saved_lr, ldr_ret);
                }
                // CPSR bit 5 is set from bit 0 of the popped address, and the write is limited to
                // the control byte.
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((pop_3 & 1U) << 5), 0xFF);
            }
        }
    }
}
