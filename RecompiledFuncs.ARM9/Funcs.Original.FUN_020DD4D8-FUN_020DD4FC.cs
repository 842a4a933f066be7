/*
 * Two emulated ARM9 routines that run on a RecompContext, with registers in ctx and stack data in
 * Memory. Each one saves registers to the emulated stack, loads fixed values into argument
 * registers, calls other Funcs routines in a fixed order, then restores the registers and returns.
 * Every step adds to or subtracts from Scheduler.Cycles, and pending events are serviced once per
 * fresh entry. Each call is wrapped in PushActiveCall/PopActiveCall and followed by a resume
 * label, so a callee that leaves Recomp unwinding makes the method return. A later entry with a
 * matching pending resume then continues just after that call.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // static entry: 0x020DD4D8
            public static void FUN_020DD4D8(RecompContext ctx)
            {
                // Runs before the resume check, so every entry is recorded, including re-entries
                // that jump into the middle of the body.
                Recomp.NoteEntry(0x020DD4D8);
                // The entry link value with bit 0 cleared. The epilogue compares the popped return
                // address against it to choose between a plain return and an indirect jump.
                uint return_r14 = ctx.R14 & ~1u;
                // On re-entry after an unwind, the first pending resume point owned by this method
                // is consumed and control skips to the code after that call. The prologue, stack
                // push and entry cycle charge are not repeated.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020DD4E2)) goto resume_0x020DD4E2;
                    if (Recomp.TakePendingResume(0x020DD4EC)) goto resume_0x020DD4EC;
                }
                // Fetch cost is charged per run of instructions, each run given by a start address
                // and an instruction count.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DD4C0, 4, true) + CPUTiming.FetchCycles(0x020DD4E0, 1, true);
                Recomp.NoteBlock(ctx, 0x020DD4D8);
                // Events are serviced only here, once cycles reach NextEvent. The later blocks add
                // cycles without checking again.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020DD4D8);
                // Saves R4 and R14 as a pair below SP, with R4 at the lower address to match the
                // pop order in the epilogue. SP is lowered only after both writes.
                uint push_sp1 = ctx.R13;
                uint push_addr3 = push_sp1 - 8u;
                Memory.Write32(push_addr3, ctx.R4);
                Memory.Write32(push_addr3 + 4u, ctx.R14);
                // Two consecutive words are written, so the total is reduced by what
                // SequentialSaving gives for that burst.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(push_addr3, 2, true);
                ctx.R13 = push_sp1 - 8u;
                // A literal load: the cost of reading the constant's word is charged, then the
                // constant goes straight into R4.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DD4F0);
                ctx.R4 = 34822560u;
                // Adding zero copies R4 into R0 while setting flags. With b = 0 the sum equals a,
                // so C (sum < a) and V always come out false, and only N and Z depend on the
                // value. For example, R4 = 0 gives Z true and N false.
                uint add_a5 = ctx.R4;
                uint add_b4 = 0u;
                uint add_r6 = add_a5 + add_b4;
                ctx.N = (int)add_r6 < 0;
                ctx.Z = add_r6 == 0u;
                ctx.C = add_r6 < add_a5;
                ctx.V = (int)((add_a5 ^ add_r6) & (add_b4 ^ add_r6)) < 0;
                ctx.R0 = add_r6;
                Scheduler.Cycles += CPUTiming.JumpCycles(33913824u, true);
                // An odd return address, one past the even resume address passed to
                // PushActiveCall. Bit 0 set marks a return into Thumb state.
                ctx.R14 = 0x020DD4E3;
                // Marks the call site while the callee runs. PopActiveCall runs even when the
                // callee unwinds, before the unwinding test.
                Recomp.PushActiveCall(0x020DD4E2);
                Funcs.FUN_02057BE0(ctx);
                Recomp.PopActiveCall();
                // If the callee left Recomp unwinding and TryResumeAt does not accept this return
                // point, the method returns at once. The rest then runs only on a later resumed
                // entry.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DD4E2)) return;
                resume_0x020DD4E2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DD4E0, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DD4F4);
                ctx.R1 = 33913853u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DD4F8);
                ctx.R2 = 34820500u;
                // R0 is taken from R4 again, which relies on R4 keeping across FUN_02057BE0 the
                // value loaded before that call.
                uint add_a7 = ctx.R4;
                uint add_b6 = 0u;
                uint add_r8 = add_a7 + add_b6;
                ctx.N = (int)add_r8 < 0;
                ctx.Z = add_r8 == 0u;
                ctx.C = add_r8 < add_a7;
                ctx.V = (int)((add_a7 ^ add_r8) & (add_b6 ^ add_r8)) < 0;
                ctx.R0 = add_r8;
                Scheduler.Cycles += CPUTiming.JumpCycles(33663616u, true);
                ctx.R14 = 0x020DD4ED;
                Recomp.PushActiveCall(0x020DD4EC);
                Funcs.FUN_0201AA80(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DD4EC)) return;
                resume_0x020DD4EC:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020DD4E0, 1, true);
                // Reloads R4 and the saved R14 from the two words pushed in the prologue, then
                // releases them by adding 8 to SP.
                uint pop_sp9 = ctx.R13;
                uint pop_addr11 = pop_sp9;
                ctx.R4 = Memory.Read32(pop_addr11);
                uint pop_r12 = Memory.Read32(pop_addr11 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pop_addr11, 2, false);
                ctx.R13 = pop_sp9 + 8u;
                // Bit 0 of the popped address selects the state the jump cost is computed for.
                Scheduler.Cycles += CPUTiming.JumpCycles(pop_r12, (pop_r12 & 1) != 0);
                // A popped address equal to the entry R14, ignoring bit 0, is a normal return
                // handled below. Any other value is treated as a jump elsewhere.
                if ((pop_r12 & ~1u) != return_r14)
                {
                    // The unsigned subtraction tests a half-open range in one compare, because
                    // addresses below the base wrap to large values and fail. For example, base +
                    // 33 gives 33 < 34 and throws, while base + 34 gives 34 and does not.
                    if ((pop_r12 & ~1u) - 34460890u < 34u) throw Recomp.JumpError("FUN_020DD4D8", 0x020DD4EC, pop_r12);
                    var return_r142 = ctx.R14;
                    // Runs the code at the popped address. TailJump then receives the link value
                    // from before that jump and the entry return address.
                    Recomp.IndirectJump(ctx, pop_r12);
                    Recomp.TailJump(ctx, return_r142, return_r14);
                }
                // Bit 5 of CPSR, the Thumb flag, is set from bit 0 of the return address so the
                // caller continues in the state its return address encodes.
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((pop_r12 & 1u) << 5), 255);
                return;
            }

            // static entry: 0x020DD4FC
            public static void FUN_020DD4FC(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020DD4FC);
                uint return_r14 = ctx.R14 & ~1u;
                // Thirteen resume points, one per call below, checked in call order. Only the
                // first pending one is taken.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020DD50C)) goto resume_0x020DD50C;
                    if (Recomp.TakePendingResume(0x020DD518)) goto resume_0x020DD518;
                    if (Recomp.TakePendingResume(0x020DD51E)) goto resume_0x020DD51E;
                    if (Recomp.TakePendingResume(0x020DD524)) goto resume_0x020DD524;
                    if (Recomp.TakePendingResume(0x020DD52A)) goto resume_0x020DD52A;
                    if (Recomp.TakePendingResume(0x020DD530)) goto resume_0x020DD530;
                    if (Recomp.TakePendingResume(0x020DD536)) goto resume_0x020DD536;
                    if (Recomp.TakePendingResume(0x020DD548)) goto resume_0x020DD548;
                    if (Recomp.TakePendingResume(0x020DD552)) goto resume_0x020DD552;
                    if (Recomp.TakePendingResume(0x020DD560)) goto resume_0x020DD560;
                    if (Recomp.TakePendingResume(0x020DD56A)) goto resume_0x020DD56A;
                    if (Recomp.TakePendingResume(0x020DD578)) goto resume_0x020DD578;
                    if (Recomp.TakePendingResume(0x020DD582)) goto resume_0x020DD582;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DD4E0, 2, true) + CPUTiming.FetchCycles(0x020DD500, 6, true);
                Recomp.NoteBlock(ctx, 0x020DD4FC);
                // Events are checked only on a fresh entry, after the first block's fetch cost is
                // added.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020DD4FC);
                // Saves R3, R4, R5 and R14 in ascending order below SP. The R3 slot, at the new
                // SP, is later reused as the stack argument slot.
                uint push_sp13 = ctx.R13;
                uint push_addr15 = push_sp13 - 16u;
                Memory.Write32(push_addr15, ctx.R3);
                Memory.Write32(push_addr15 + 4u, ctx.R4);
                Memory.Write32(push_addr15 + 8u, ctx.R5);
                Memory.Write32(push_addr15 + 12u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(push_addr15, 4, true);
                ctx.R13 = push_sp13 - 16u;
                // R1 = 7 is then shifted left by 24: 7 << 24 = 117440512. C takes bit 8 of the old
                // R1, which is the last bit shifted out by a 24-bit shift. 7 has bit 8 clear, so C
                // ends false.
                ctx.R1 = 7u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DD584);
                ctx.R0 = 35216172u;
                uint lsl_sh17 = ctx.R1 << 24;
                ctx.C = (ctx.R1 & 0x100u) != 0;
                ctx.R1 = lsl_sh17;
                ctx.R2 = 21u;
                // R3 becomes 5, with N and Z computed from it, so both end false. C and V keep
                // their earlier values.
                var hwdiv18 = 5u;
                ctx.N = (int)hwdiv18 < 0;
                ctx.Z = hwdiv18 == 0;
                ctx.R3 = hwdiv18;
                Scheduler.Cycles += CPUTiming.JumpCycles(33710396u, true);
                ctx.R14 = 0x020DD50D;
                Recomp.PushActiveCall(0x020DD50C);
                Funcs.FUN_0202613C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DD50C)) return;
                resume_0x020DD50C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DD500, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DD588);
                // A second FUN_0202613C call with the same R2 and R3, a different R0, and an R1
                // that is 1024 above the first call's 117440512.
                ctx.R0 = 35216216u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DD58C);
                ctx.R1 = 117441536u;
                ctx.R2 = 21u;
                var hwdiv19 = 5u;
                ctx.N = (int)hwdiv19 < 0;
                ctx.Z = hwdiv19 == 0;
                ctx.R3 = hwdiv19;
                Scheduler.Cycles += CPUTiming.JumpCycles(33710396u, true);
                ctx.R14 = 0x020DD519;
                Recomp.PushActiveCall(0x020DD518);
                Funcs.FUN_0202613C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DD518)) return;
                resume_0x020DD518:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DD500, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DD590);
                // Three calls to FUN_0205A644 and two to FUN_0205A65C follow, each setting only
                // R0. The other argument registers hold whatever the previous callee left.
                ctx.R0 = 35215868u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33924676u, true);
                ctx.R14 = 0x020DD51F;
                Recomp.PushActiveCall(0x020DD51E);
                Funcs.FUN_0205A644(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DD51E)) return;
                resume_0x020DD51E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DD500, 1, true) + CPUTiming.FetchCycles(0x020DD520, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DD594);
                ctx.R0 = 35215900u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33924676u, true);
                ctx.R14 = 0x020DD525;
                Recomp.PushActiveCall(0x020DD524);
                Funcs.FUN_0205A644(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DD524)) return;
                resume_0x020DD524:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DD520, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DD598);
                ctx.R0 = 35215932u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33924676u, true);
                ctx.R14 = 0x020DD52B;
                Recomp.PushActiveCall(0x020DD52A);
                Funcs.FUN_0205A644(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DD52A)) return;
                resume_0x020DD52A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DD520, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DD59C);
                ctx.R0 = 35215964u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33924700u, true);
                ctx.R14 = 0x020DD531;
                Recomp.PushActiveCall(0x020DD530);
                Funcs.FUN_0205A65C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DD530)) return;
                resume_0x020DD530:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DD520, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DD5A0);
                ctx.R0 = 35216004u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33924700u, true);
                ctx.R14 = 0x020DD537;
                Recomp.PushActiveCall(0x020DD536);
                Funcs.FUN_0205A65C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DD536)) return;
                resume_0x020DD536:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DD520, 5, true) + CPUTiming.FetchCycles(0x020DD540, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DD5A4);
                // R4 and R5 are loaded once here and reused by all three FUN_0201ABF0 calls below.
                // This relies on both registers keeping their values across the calls in between.
                ctx.R4 = 33924677u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DD5A8);
                ctx.R5 = 33707921u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DD5AC);
                ctx.R0 = 35216044u;
                ctx.R1 = 2u;
                ctx.R2 = 32u;
                uint add_a21 = ctx.R4;
                uint add_b20 = 0u;
                uint add_r22 = add_a21 + add_b20;
                ctx.N = (int)add_r22 < 0;
                ctx.Z = add_r22 == 0u;
                ctx.C = add_r22 < add_a21;
                ctx.V = (int)((add_a21 ^ add_r22) & (add_b20 ^ add_r22)) < 0;
                ctx.R3 = add_r22;
                // Stores R5 at the current SP, the slot that held saved R3, where the ARM
                // procedure call standard places arguments beyond R0–R3. The epilogue reloads R3
                // from this slot, so on return R3 holds this stored value rather than R3 from
                // entry, unless a callee changes the slot.
                Memory.Write32(ctx.R13, ctx.R5);
                Scheduler.Cycles += CPUTiming.JumpCycles(33663984u, true);
                ctx.R14 = 0x020DD549;
                Recomp.PushActiveCall(0x020DD548);
                Funcs.FUN_0201ABF0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DD548)) return;
                resume_0x020DD548:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DD540, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DD5B0);
                ctx.R1 = 33924733u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DD5B4);
                ctx.R2 = 35215828u;
                // Sets R0 to zero, so N ends false and Z true. C and V keep their previous values.
                uint orr_sh23 = 0u;
                ctx.N = (int)orr_sh23 < 0;
                ctx.Z = orr_sh23 == 0u;
                ctx.R0 = orr_sh23;
                Scheduler.Cycles += CPUTiming.JumpCycles(33663616u, true);
                ctx.R14 = 0x020DD553;
                Recomp.PushActiveCall(0x020DD552);
                Funcs.FUN_0201AA80(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DD552)) return;
                resume_0x020DD552:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DD540, 7, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DD5B8);
                // The same FUN_0201ABF0 call pattern with a different R0. The stack slot is
                // written with R5 again before the call.
                ctx.R0 = 35216108u;
                ctx.R1 = 2u;
                ctx.R2 = 32u;
                uint add_a25 = ctx.R4;
                uint add_b24 = 0u;
                uint add_r26 = add_a25 + add_b24;
                ctx.N = (int)add_r26 < 0;
                ctx.Z = add_r26 == 0u;
                ctx.C = add_r26 < add_a25;
                ctx.V = (int)((add_a25 ^ add_r26) & (add_b24 ^ add_r26)) < 0;
                ctx.R3 = add_r26;
                Memory.Write32(ctx.R13, ctx.R5);
                Scheduler.Cycles += CPUTiming.JumpCycles(33663984u, true);
                ctx.R14 = 0x020DD561;
                Recomp.PushActiveCall(0x020DD560);
                Funcs.FUN_0201ABF0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DD560)) return;
                resume_0x020DD560:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DD560, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DD5BC);
                ctx.R1 = 33924757u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DD5C0);
                ctx.R2 = 35215840u;
                // R0 is zeroed again for the second FUN_0201AA80 call, with new R1 and R2
                // constants.
                uint orr_sh27 = 0u;
                ctx.N = (int)orr_sh27 < 0;
                ctx.Z = orr_sh27 == 0u;
                ctx.R0 = orr_sh27;
                Scheduler.Cycles += CPUTiming.JumpCycles(33663616u, true);
                ctx.R14 = 0x020DD56B;
                Recomp.PushActiveCall(0x020DD56A);
                Funcs.FUN_0201AA80(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DD56A)) return;
                resume_0x020DD56A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DD560, 7, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DD5C4);
                ctx.R0 = 35216260u;
                // R1 = 4 here, where the two earlier FUN_0201ABF0 calls passed 2.
                ctx.R1 = 4u;
                ctx.R2 = 32u;
                uint add_a29 = ctx.R4;
                uint add_b28 = 0u;
                uint add_r30 = add_a29 + add_b28;
                ctx.N = (int)add_r30 < 0;
                ctx.Z = add_r30 == 0u;
                ctx.C = add_r30 < add_a29;
                ctx.V = (int)((add_a29 ^ add_r30) & (add_b28 ^ add_r30)) < 0;
                ctx.R3 = add_r30;
                Memory.Write32(ctx.R13, ctx.R5);
                Scheduler.Cycles += CPUTiming.JumpCycles(33663984u, true);
                ctx.R14 = 0x020DD579;
                Recomp.PushActiveCall(0x020DD578);
                Funcs.FUN_0201ABF0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DD578)) return;
                resume_0x020DD578:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DD560, 4, true) + CPUTiming.FetchCycles(0x020DD580, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DD5C8);
                ctx.R1 = 33924781u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DD5CC);
                ctx.R2 = 35215816u;
                // The last FUN_0201AA80 call, again with R0 = 0 and its own R1 and R2.
                uint orr_sh31 = 0u;
                ctx.N = (int)orr_sh31 < 0;
                ctx.Z = orr_sh31 == 0u;
                ctx.R0 = orr_sh31;
                Scheduler.Cycles += CPUTiming.JumpCycles(33663616u, true);
                ctx.R14 = 0x020DD583;
                Recomp.PushActiveCall(0x020DD582);
                Funcs.FUN_0201AA80(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DD582)) return;
                resume_0x020DD582:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020DD580, 1, true);
                // Restores the four saved words in push order and releases 16 bytes of stack.
                uint pop_sp33 = ctx.R13;
                uint pop_addr35 = pop_sp33;
                // R3 comes from the slot last written with R5 before the FUN_0201ABF0 calls, not
                // from the R3 saved at entry.
                ctx.R3 = Memory.Read32(pop_addr35);
                ctx.R4 = Memory.Read32(pop_addr35 + 4u);
                ctx.R5 = Memory.Read32(pop_addr35 + 8u);
                uint pop_r36 = Memory.Read32(pop_addr35 + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pop_addr35, 4, false);
                ctx.R13 = pop_sp33 + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(pop_r36, (pop_r36 & 1) != 0);
                if ((pop_r36 & ~1u) != return_r14)
                {
                    // The same wrapping range test, here covering 210 addresses from its base.
                    if ((pop_r36 & ~1u) - 34460926u < 210u) throw Recomp.JumpError("FUN_020DD4FC", 0x020DD582, pop_r36);
                    var return_r142 = ctx.R14;
                    Recomp.IndirectJump(ctx, pop_r36);
                    Recomp.TailJump(ctx, return_r142, return_r14);
                }
                // Sets the Thumb flag from bit 0 of the popped address, as the first routine does.
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((pop_r36 & 1u) << 5), 255);
                return;
            }

        }
    }
}
