/*
 * Emulates four ARM9 Thumb routines on a shared RecompContext. Each keeps guest registers and
 * flags in ctx, reads and writes guest memory through NTRModern.ARM9.Memory, and adds instruction,
 * load and branch costs to Scheduler.Cycles, calling HandleEvents on a fresh entry once Cycles
 * reaches NextEvent. Guest calls go directly to other Funcs methods, wrapped in PushActiveCall and
 * PopActiveCall. Each return point is also a label that a pending resume can jump to on re-entry,
 * skipping the work before it. FUN_020B2768 and FUN_020B27EC gate on the word at R0+4 and then
 * make a fixed series of calls whose R0 is the word stored at address 35289072. FUN_020B27A8 makes
 * calls that share a stack buffer, and FUN_020B27D8 returns 1 or 0 from one compare; every exit
 * compares its target with the caller's return address and passes any other target to IndirectJump
 * and TailJump.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Source span: ARM9 0x020B2768-0x020B27A4
        public static void FUN_020B2768(LibRecomp.RecompContext ctx)
        {
            // Records entry at 0x020B2768 (34285416). The four resume addresses below are the
            // return points of the bl instructions, each the bl's address plus 4; for example,
            // 0x020B277E + 4 = 0x020B2782 = 34285442.
            LibRecomp.ARM9.Recomp.NoteEntry(34285416u);
            // The caller's return address with bit 0 (the Thumb bit) cleared. The exit masks the
            // popped target the same way before comparing, so a return address with bit 0 set or
            // clear counts as the normal return.
            uint returnAddress = ctx.R14 & 4294967294u;
            // On re-entry with a pending resume at one of the return points, control jumps
            // straight to that block. It skips the prologue, the push and the field test, and runs
            // on whatever registers and stack ctx already holds.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34285442u))
                    goto TailResumeBlock1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34285452u))
                    goto TailResumeBlock2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34285462u))
                    goto TailResumeBlock3;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34285470u))
                    goto TailResumeBlock4;
            }
            // Charges fetch time for the first block: seven halfwords, push through bne. The
            // charge and the event check come before any guest memory is touched.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34285408u, 7, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34285416u);
            // HandleEvents runs only when the accumulated Cycles has reached NextEvent; below that
            // the block goes on without servicing the scheduler.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34285416u);
            }
            // 0x020B2768: push {r3-r5, lr}
            {
                // push stores the lowest register at the lowest address: R3 at SP-16, R4 at SP-12,
                // R5 at SP-8 and LR at SP-4. The pop at the exit reads them back in the same order
                // from the same slots.
                uint base_addr = ctx.R13;
                uint addr = base_addr - 16u;
                NTRModern.ARM9.Memory.Write32(addr + 0, ctx.R3);
                NTRModern.ARM9.Memory.Write32(addr + 4, ctx.R4);
                NTRModern.ARM9.Memory.Write32(addr + 8, ctx.R5);
                NTRModern.ARM9.Memory.Write32(addr + 12, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 4, true);
                // SP drops by 16 only after all four stores, which address memory through the
                // captured base.
                ctx.R13 = base_addr - 16u;
            }
            // 0x020B276A: mov r2, r0
            ctx.R2 = ctx.R0;
            // 0x020B276C: mov r5, r1
            ctx.R5 = ctx.R1;
            // 0x020B276E: ldr r1, [r2, #0x4]
            ctx.R1 = LibRecomp.ARM9.Loads.Word((ctx.R2 + 4u));
            // Charges the read of the literal-pool word at 0x020B27A0 (34285472) used by the next
            // ldr: ((0x020B2770 + 4) aligned down to 4) + 0x2C. The loaded value appears on the
            // next line as a constant.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34285472u);
            // 0x020B2770: ldr r0, [pc, #0x2c]
            ctx.R0 = 134217792u;
            // 0x020B2772: cmp r1, r0
            {
                // Compares the word at R0+4 with the constant. C means no borrow (lhs >= rhs
                // unsigned). V means the operands differ in sign and the result's sign differs
                // from lhs; for example, 0x80000000 - 1 = 0x7FFFFFFF sets V.
                uint lhs = ctx.R1;
                uint rhs = ctx.R0;
                uint result = lhs - rhs;
                ctx.N = ((int)(result)) < 0;
                ctx.Z = result == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (((lhs ^ rhs) & (lhs ^ result)) >> 31) != 0;
            }
            // 0x020B2774: bne 0x20b279e
            if (!ctx.Z)
            {
                // When the word at R0+4 differs from the constant, the routine makes no calls. It
                // goes straight to the pop at 0x020B279E, restores registers and returns.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34285470u, true);
                goto TailResumeBlock4;
            }
            NTRModern.ARM9.Scheduler.Cycles += 1u + LibRecomp.ARM9.CPUTiming.FetchCycles(34285408u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34285440u, 1, true);
            // 0x020B2776: ldr r4, [pc, #0x2c]
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34285476u);
            // R4 keeps the address 35289072 for the rest of the routine. Each of the four calls
            // gets the word stored there as R0, reloaded from [R4] before every call rather than
            // kept in a register.
            ctx.R4 = 35289072u;
            // 0x020B2778: add r3, r2, #0x4
            {
                // R3 = first argument + 4, the same field tested above. The ldm below reads that
                // word and the one after it.
                uint lhs = ctx.R2;
                uint rhs = 4u;
                uint result = lhs + rhs;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = (((lhs ^ result) & (rhs ^ result)) >> 31) != 0;
                ctx.R3 = result;
            }
            // 0x020B277A: ldr r0, [r4]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4);
            // The base is captured before the loads because the ldm writes R3 back to base + 8
            // afterwards.
            uint address = ctx.R3;
            // 0x020B277C: ldm r3!, {r1-r2}
            ctx.R1 = NTRModern.ARM9.Memory.Read32(address + 0);
            // R1 holds the word at first argument + 4, which on this path equals the constant, and
            // R2 the word at + 8. Both go to FUN_020A5B2C with R0 = [R4].
            ctx.R2 = NTRModern.ARM9.Memory.Read32(address + 4);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(address, 2, false);
            // Writeback of the ldm: R3 ends at first argument + 12.
            ctx.R3 = ctx.R3 + 2u * 4;
            // Charges the branch to FUN_020A5B2C at 0x020A5B2C (34233132) before the call.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34233132u, true);
            // 0x020B277E: bl 0x20a5b2c
            ctx.R14 = 34285443u;
            // LR now holds 0x020B2783, the next instruction's address with bit 0 set for Thumb
            // state. The active-call entry records the same address without that bit, and
            // PopActiveCall removes it after the call.
            LibRecomp.ARM9.Recomp.PushActiveCall(34285442u);
            Funcs.FUN_020A5B2C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If an unwind is in progress after the callee, TryResumeAt either accepts 0x020B2782
            // and execution continues here, or this method returns at once. Returning at once
            // skips the rest of the body, including the pop that would restore R3-R5 and SP.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34285442u))
                return;
            // Reached by fall-through after the first call or by a resume at 0x020B2782. From
            // earlier steps it needs only R4, R5 and the pushed frame.
            TailResumeBlock1:
            NTRModern.ARM9.Scheduler.Cycles += 1u + LibRecomp.ARM9.CPUTiming.FetchCycles(34285440u, 5, true);
            // 0x020B2782: add r3, r5, #0x4
            {
                // Repeats the first call for the caller's second argument, kept in R5. The ldm
                // below passes that argument's words at offsets 4 and 8 to FUN_020A5B2C.
                uint lhs = ctx.R5;
                uint rhs = 4u;
                uint result = lhs + rhs;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = (((lhs ^ result) & (rhs ^ result)) >> 31) != 0;
                ctx.R3 = result;
            }
            // 0x020B2784: ldr r0, [r4]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4);
            uint address_1 = ctx.R3;
            // 0x020B2786: ldm r3!, {r1-r2}
            ctx.R1 = NTRModern.ARM9.Memory.Read32(address_1 + 0);
            ctx.R2 = NTRModern.ARM9.Memory.Read32(address_1 + 4);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(address_1, 2, false);
            ctx.R3 = ctx.R3 + 2u * 4;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34233132u, true);
            // 0x020B2788: bl 0x20a5b2c
            ctx.R14 = 34285453u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34285452u);
            Funcs.FUN_020A5B2C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34285452u))
                return;
            // Reached after the second call or by a resume at 0x020B278C.
            TailResumeBlock2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34285440u, 5, true);
            // 0x020B278C: mov r1, #0x1
            ctx.R1 = 1u;
            // 0x020B278E: ldr r0, [r4]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4);
            // 0x020B2790: mvn r1, r1
            uint inverted = ~ctx.R1;
            // mvn of 1 gives 0xFFFFFFFE, every bit set except bit 0, which is passed as R1 to
            // FUN_020A47A8 with R0 = [R4]. The result sets N and clears Z.
            ctx.N = ((int)inverted) < 0;
            ctx.Z = inverted == 0u;
            ctx.R1 = inverted;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34228136u, true);
            // 0x020B2792: bl 0x20a47a8
            ctx.R14 = 34285463u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34285462u);
            Funcs.FUN_020A47A8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34285462u))
                return;
            // Resume point 0x020B2796. The last call passes R0 = [R4] and R1 = 1 to FUN_020A5368.
            TailResumeBlock3:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34285440u, 4, true);
            // 0x020B2796: ldr r0, [r4]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4);
            // 0x020B2798: mov r1, #0x1
            ctx.R1 = 1u;
            // A Thumb mov with an immediate updates only N and Z; with the value 1 both end up
            // clear.
            ctx.N = (((int)((ctx.R1))) < 0);
            ctx.Z = ctx.R1 == 0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34231144u, true);
            // 0x020B279A: bl 0x20a5368
            ctx.R14 = 34285471u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34285470u);
            Funcs.FUN_020A5368(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34285470u))
                return;
            // Reached by the bne at 0x020B2774, by the return from FUN_020A5368, and by a resume
            // at 0x020B279E.
            TailResumeBlock4:
            uint target;
            // The loop lets a popped target of 0x020B279E run the pop again through continue. The
            // other paths end at break or at the JumpError throw.
            while (true)
            {
                NTRModern.ARM9.Scheduler.Cycles += 1u + LibRecomp.ARM9.CPUTiming.FetchCycles(34285440u, 1, true);
                // 0x020B279E: pop {r3-r5, pc}
                {
                    uint base_addr_2 = ctx.R13;
                    uint addr_2 = base_addr_2;
                    ctx.R3 = NTRModern.ARM9.Memory.Read32(addr_2 + 0);
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(addr_2 + 4);
                    ctx.R5 = NTRModern.ARM9.Memory.Read32(addr_2 + 8);
                    // The saved LR from SP+12 becomes the branch target and is not written to any
                    // register, so R14 keeps whatever value it had before the pop.
                    target = NTRModern.ARM9.Memory.Read32(addr_2 + 12);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_2, 4, false);
                    ctx.R13 = base_addr_2 + 16u;
                    // Bit 0 of the popped value selects Thumb (1) or ARM (0) timing for the
                    // branch.
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                    // Normal case: with bit 0 masked off, the popped address equals returnAddress
                    // and the method just returns. For example, a pushed LR of N + 1, for an even
                    // N, matches a returnAddress of N.
                    if ((target & 4294967294u) != returnAddress)
                    {
                        // A target of 0x020B279E (34285470), the pop's own address, reruns the pop
                        // against the next stack slots, because SP has already moved up by 16.
                        if ((target & 4294967294u) == 34285470u) continue;
                        // Unsigned subtraction folds both bounds into one test. Targets from
                        // 0x020B276A (34285418) to 0x020B27A7 (34285418 + 62 - 1) throw JumpError
                        // tagged with the pop address; a target below 0x020B276A wraps to a huge
                        // value and fails the test.
                        if (((target & 4294967294u) - 34285418u) < 62u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B2768", 34285470u, target);
                        // R14 is read before IndirectJump runs on the target. That earlier value
                        // then goes to TailJump together with this method's returnAddress.
                        uint saved_lr = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, saved_lr, returnAddress);
                    }
                }
                break;
            }
            // Copies bit 0 of the return address into CPSR bit 5 (the T bit), so the caller resumes
            // in the instruction set its return address selects.
            ctx.WriteCPSR((ctx.CPSR & ~((uint)(0x20u))) | ((uint)((target & 0x1u) << 5)), 255);
            return;
        }

        // Source span: ARM9 0x020B27A8-0x020B27D6
        public static void FUN_020B27A8(LibRecomp.RecompContext ctx)
        {
            // Entry at 0x020B27A8 (34285480). The resume addresses are the four return points
            // 0x020B27B8, 0x020B27C0, 0x020B27C8 and 0x020B27D0, each 4 past a bl.
            LibRecomp.ARM9.Recomp.NoteEntry(34285480u);
            uint returnAddress = ctx.R14 & 4294967294u;
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34285496u))
                    goto TailResumeBlock1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34285504u))
                    goto TailResumeBlock2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34285512u))
                    goto TailResumeBlock3;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34285520u))
                    goto TailResumeBlock4;
            }
            // Fetch charge for eight halfwords: the six single-halfword instructions plus the bl,
            // which takes two halfwords in Thumb.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34285472u, 8, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34285480u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34285480u);
            }
            // 0x020B27A8: push {r2-r6, lr}
            {
                // Six registers, 24 bytes, are saved: R2 at SP-24 up to LR at SP-4. The two lowest
                // slots, holding R2 and R3, become the buffer whose address R6 carries below.
                uint base_addr = ctx.R13;
                uint addr = base_addr - 24u;
                NTRModern.ARM9.Memory.Write32(addr + 0, ctx.R2);
                NTRModern.ARM9.Memory.Write32(addr + 4, ctx.R3);
                NTRModern.ARM9.Memory.Write32(addr + 8, ctx.R4);
                NTRModern.ARM9.Memory.Write32(addr + 12, ctx.R5);
                NTRModern.ARM9.Memory.Write32(addr + 16, ctx.R6);
                NTRModern.ARM9.Memory.Write32(addr + 20, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 6, true);
                ctx.R13 = base_addr - 24u;
            }
            // 0x020B27AA: ldr r4, [pc, #0x28]
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34285524u);
            // Same literal address as in FUN_020B2768. Every call here except the last gets the
            // word stored at it as R0.
            ctx.R4 = 35289072u;
            // 0x020B27AC: mov r5, r0
            ctx.R5 = ctx.R0;
            // 0x020B27AE: mov r6, sp
            ctx.R6 = ctx.R13;
            // 0x020B27B0: ldr r0, [r4]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4);
            // 0x020B27B2: add r2, r6, #0x0
            {
                // R6 = SP, the slot where R2 was pushed, and R2 = R6 + 0 passes that address to
                // FUN_020A5A64 as its third argument. R1 is still the caller's second argument,
                // untouched here.
                uint lhs = ctx.R6;
                uint rhs = 0u;
                uint result = lhs + rhs;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = (((lhs ^ result) & (rhs ^ result)) >> 31) != 0;
                ctx.R2 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34232932u, true);
            // 0x020B27B4: bl 0x20a5a64
            ctx.R14 = 34285497u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34285496u);
            Funcs.FUN_020A5A64(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // Same unwind rule as after each call in FUN_020B2768: return at once unless
            // TryResumeAt accepts 0x020B27B8.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34285496u))
                return;
            // Resume point 0x020B27B8. Passes R0 = [R4] and R1 = the stack buffer to FUN_020A43FC.
            TailResumeBlock1:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34285472u, 4, true);
            // 0x020B27B8: ldr r0, [r4]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4);
            // 0x020B27BA: add r1, r6, #0x0
            {
                uint lhs = ctx.R6;
                uint rhs = 0u;
                uint result = lhs + rhs;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = (((lhs ^ result) & (rhs ^ result)) >> 31) != 0;
                ctx.R1 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34227196u, true);
            // 0x020B27BC: bl 0x20a43fc
            ctx.R14 = 34285505u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34285504u);
            Funcs.FUN_020A43FC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34285504u))
                return;
            // Resume point 0x020B27C0. FUN_020A4414 gets R0 = [R4] and R1 = first argument + 4.
            TailResumeBlock2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34285504u, 4, true);
            // 0x020B27C0: ldr r0, [r4]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4);
            // 0x020B27C2: add r1, r5, #0x4
            {
                uint lhs = ctx.R5;
                uint rhs = 4u;
                uint result = lhs + rhs;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = (((lhs ^ result) & (rhs ^ result)) >> 31) != 0;
                ctx.R1 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34227220u, true);
            // 0x020B27C4: bl 0x20a4414
            ctx.R14 = 34285513u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34285512u);
            Funcs.FUN_020A4414(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34285512u))
                return;
            // Resume point 0x020B27C8. The last call passes first argument + 4 in R0 and the stack
            // buffer in R1 to FUN_020B25B8.
            TailResumeBlock3:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34285504u, 4, true);
            // 0x020B27C8: add r0, r5, #0x4
            ctx.R0 = ctx.R5 + 4;
            // 0x020B27CA: add r1, r6, #0x0
            {
                uint lhs = ctx.R6;
                uint rhs = 0u;
                uint result = lhs + rhs;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = (((lhs ^ result) & (rhs ^ result)) >> 31) != 0;
                ctx.R1 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34284984u, true);
            // 0x020B27CC: bl 0x20b25b8
            ctx.R14 = 34285521u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34285520u);
            Funcs.FUN_020B25B8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34285520u))
                return;
            // Reached only by the return of FUN_020B25B8 or a resume at 0x020B27D0. Unlike the
            // other exits there is no retry loop: a popped target of 0x020B27D0 falls inside the
            // JumpError range.
            TailResumeBlock4:
            NTRModern.ARM9.Scheduler.Cycles += 1u + LibRecomp.ARM9.CPUTiming.FetchCycles(34285504u, 1, true);
            // 0x020B27D0: pop {r2-r6, pc}
            uint target;
            {
                uint base_addr_2 = ctx.R13;
                uint addr_2 = base_addr_2;
                // R2 and R3 are reloaded from the buffer slots, so they come back holding whatever
                // those two words contain now. That is what the callees left there if they wrote
                // to it, not necessarily the caller's values.
                ctx.R2 = NTRModern.ARM9.Memory.Read32(addr_2 + 0);
                ctx.R3 = NTRModern.ARM9.Memory.Read32(addr_2 + 4);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(addr_2 + 8);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(addr_2 + 12);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(addr_2 + 16);
                target = NTRModern.ARM9.Memory.Read32(addr_2 + 20);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_2, 6, false);
                ctx.R13 = base_addr_2 + 24u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                if ((target & 4294967294u) != returnAddress)
                {
                    // Targets from 0x020B27AA (34285482) to 0x020B27D7 throw JumpError tagged with
                    // the pop address 0x020B27D0. Targets outside that range go to IndirectJump
                    // and TailJump.
                    if (((target & 4294967294u) - 34285482u) < 46u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B27A8", 34285520u, target);
                    uint saved_lr = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, saved_lr, returnAddress);
                }
            }
            // Sets the CPSR T bit from bit 0 of the popped target, as at the other exits.
            ctx.WriteCPSR((ctx.CPSR & ~((uint)(0x20u))) | ((uint)((target & 0x1u) << 5)), 255);
            return;
        }

        // Source span: ARM9 0x020B27D8-0x020B27EA
        public static void FUN_020B27D8(LibRecomp.RecompContext ctx)
        {
            // Leaf routine with no stack frame. Its only resume point is 0x020B27E4 (34285540),
            // the start of the return-0 block, which the bne also targets.
            LibRecomp.ARM9.Recomp.NoteEntry(34285528u);
            uint returnAddress = ctx.R14 & 4294967294u;
            if (LibRecomp.ARM9.Recomp.HasPendingResume && LibRecomp.ARM9.Recomp.TakePendingResume(34285540u)) goto TailResumeBlock1;
            // Charges four halfwords, ldr through bne, before the event check.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34285504u, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34285528u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34285528u);
            }
            // 0x020B27D8: ldr r1, [r0, #0x4]
            ctx.R1 = LibRecomp.ARM9.Loads.Word((ctx.R0 + 4u));
            // The pool word for the pc-relative ldr at 0x020B27DA is at ((0x020B27DA + 4) aligned
            // down to 4) + 0xC = 0x020B27E8 (34285544), and its read is charged here. Its value
            // appears on the next line as a constant.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34285544u);
            // 0x020B27DA: ldr r0, [pc, #0xc]
            ctx.R0 = 16777217u;
            // 0x020B27DC: cmp r1, r0
            {
                // Only Z decides the result: equal gives R0 = 1, anything else R0 = 0. For
                // example, a word of 16777217 at R0+4 yields 1.
                uint lhs = ctx.R1;
                uint rhs = ctx.R0;
                uint result = lhs - rhs;
                ctx.Z = result == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (((lhs ^ rhs) & (lhs ^ result)) >> 31) != 0;
            }
            // 0x020B27DE: bne 0x20b27e4
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34285540u, true);
                goto TailResumeBlock1;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34285536u, 2, true);
            // 0x020B27E0: mov r0, #0x1
            ctx.R0 = 1u;
            ctx.N = (((int)((ctx.R0))) < 0);
            ctx.Z = ctx.R0 == 0;
            // 0x020B27E2: bx lr
            {
                // bx lr branches to LR as the caller set it, since this routine makes no call that
                // could change it.
                uint target = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                if ((target & 4294967294u) != returnAddress)
                {
                    // A target of 0x020B27E4 goes to the return-0 block. Targets from 0x020B27DA
                    // (34285530) to 0x020B27EB throw JumpError tagged with this bx's address
                    // 0x020B27E2.
                    if ((target & 4294967294u) == 34285540u) goto TailResumeBlock1;
                    if (((target & 4294967294u) - 34285530u) < 18u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B27D8", 34285538u, target);
                    uint saved_lr = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, saved_lr, returnAddress);
                }
            }
            // The T bit comes from bit 0 of R14, the same value that served as the branch target.
            ctx.WriteCPSR((ctx.CPSR & ~((uint)(0x20u))) | ((uint)((ctx.R14 & 0x1u) << 5)), 255);
            return;
        // Reached by the bne, by a pending resume at 0x020B27E4, or by the first bx when LR points
        // there.
        TailResumeBlock1:
            while (true)
            {
                // The loop lets a bx target of 0x020B27E4 run this block again through continue.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34285536u, 2, true);
                // 0x020B27E4: mov r0, #0x0
                ctx.R0 = 0u;
                ctx.N = (((int)((ctx.R0))) < 0);
                ctx.Z = ctx.R0 == 0;
                // 0x020B27E6: bx lr
                {
                    uint target = ctx.R14;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                    if ((target & 4294967294u) != returnAddress)
                    {
                        if ((target & 4294967294u) == 34285540u) continue;
                        // Same range check as the first bx, but tagged with this bx's address
                        // 0x020B27E6.
                        if (((target & 4294967294u) - 34285530u) < 18u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B27D8", 34285542u, target);
                        uint saved_lr = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, saved_lr, returnAddress);
                    }
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~((uint)(0x20u))) | ((uint)((ctx.R14 & 0x1u) << 5)), 255);
            return;
        }

        // Source span: ARM9 0x020B27EC-0x020B2836
        public static void FUN_020B27EC(LibRecomp.RecompContext ctx)
        {
            // Entry at 0x020B27EC (34285548). The resume points are 0x020B2806, which both beq
            // instructions also target, and the return points 0x020B2812, 0x020B281C and
            // 0x020B2826 of the three calls.
            LibRecomp.ARM9.Recomp.NoteEntry(34285548u);
            uint returnAddress = ctx.R14 & 4294967294u;
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34285574u))
                    goto TailResumeBlock1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34285586u))
                    goto TailResumeBlock2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34285596u))
                    goto TailResumeBlock3;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34285606u))
                    goto TailResumeBlock4;
            }
            // Fetch charge for the seven halfwords from push through the first beq.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34285536u, 7, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34285548u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34285548u);
            }
            // 0x020B27EC: push {r3-r5, lr}
            {
                // Same frame as in FUN_020B2768: R3, R4, R5 and LR at SP-16 through SP-4.
                uint base_addr = ctx.R13;
                uint addr = base_addr - 16u;
                NTRModern.ARM9.Memory.Write32(addr + 0, ctx.R3);
                NTRModern.ARM9.Memory.Write32(addr + 4, ctx.R4);
                NTRModern.ARM9.Memory.Write32(addr + 8, ctx.R5);
                NTRModern.ARM9.Memory.Write32(addr + 12, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 4, true);
                ctx.R13 = base_addr - 16u;
            }
            // 0x020B27EE: mov r3, r0
            ctx.R3 = ctx.R0;
            // 0x020B27F0: ldr r2, [r3, #0x4]
            ctx.R2 = LibRecomp.ARM9.Loads.Word((ctx.R3 + 4u));
            // Charges the pool read at 0x020B282C, computed as ((0x020B27F2 + 4) aligned down to
            // 4) + 0x38, for the next ldr.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34285612u);
            // 0x020B27F2: ldr r1, [pc, #0x38]
            ctx.R1 = 134217792u;
            // 0x020B27F4: mov r5, #0x0
            ctx.R5 = 0u;
            // 0x020B27F6: cmp r2, r1
            {
                // R5 = 0 is the result unless the calls below run. The field at R0+4 is matched
                // against 134217792, then 167772192, then 134217792 - 48 = 134217744; any match
                // leads to 0x020B2806.
                uint lhs = ctx.R2;
                uint rhs = ctx.R1;
                uint result = lhs - rhs;
                ctx.Z = result == 0;
            }
            // 0x020B27F8: beq 0x20b2806
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34285574u, true);
                goto TailResumeBlock1;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34285536u, 3, true);
            // 0x020B27FA: ldr r0, [pc, #0x34]
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34285616u);
            ctx.R0 = 167772192u;
            // 0x020B27FC: cmp r2, r0
            {
                uint lhs_1 = ctx.R2;
                uint rhs_1 = ctx.R0;
                uint result_1 = lhs_1 - rhs_1;
                ctx.Z = result_1 == 0;
            }
            // 0x020B27FE: beq 0x20b2806
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34285574u, true);
                goto TailResumeBlock1;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34285568u, 3, true);
            // 0x020B2800: sub r1, #0x30
            ctx.R1 = ctx.R1 - 48u;
            // 0x020B2802: cmp r2, r1
            {
                // Third test against R1 - 48. Unlike the first two tests, a mismatch here branches
                // to the exit at 0x020B2826 with R5 still 0, while a match falls through.
                uint lhs_2 = ctx.R2;
                uint rhs_2 = ctx.R1;
                uint result_2 = lhs_2 - rhs_2;
                ctx.Z = result_2 == 0;
            }
            // 0x020B2804: bne 0x20b2826
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34285606u, true);
                goto TailResumeBlock4;
            }
        // Reached by all three matching values, by a resume at 0x020B2806, and by a popped target
        // equal to that address.
        TailResumeBlock1:
            NTRModern.ARM9.Scheduler.Cycles += 1u + LibRecomp.ARM9.CPUTiming.FetchCycles(34285568u, 6, true);
            // 0x020B2806: ldr r4, [pc, #0x2c]
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34285620u);
            // Same literal address as in the other routines; the word stored there is R0 for each
            // of the three calls.
            ctx.R4 = 35289072u;
            // 0x020B2808: add r3, #0x4
            {
                // As in FUN_020B2768, the ldm after this reads the words at R0+4 and R0+8 into R1
                // and R2 for FUN_020A5B2C, and writes R3 back as R0+12.
                uint lhs = ctx.R3;
                uint rhs = 4u;
                uint result = lhs + rhs;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = (((lhs ^ result) & (rhs ^ result)) >> 31) != 0;
                ctx.R3 = result;
            }
            // 0x020B280A: ldr r0, [r4]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4);
            uint address = ctx.R3;
            // 0x020B280C: ldm r3!, {r1-r2}
            ctx.R1 = NTRModern.ARM9.Memory.Read32(address + 0);
            ctx.R2 = NTRModern.ARM9.Memory.Read32(address + 4);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(address, 2, false);
            ctx.R3 = ctx.R3 + 2u * 4;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34233132u, true);
            // 0x020B280E: bl 0x20a5b2c
            ctx.R14 = 34285587u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34285586u);
            Funcs.FUN_020A5B2C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34285586u))
                return;
            // Resume point 0x020B2812. mvn of 0 gives 0xFFFFFFFF, all bits set, which is passed as
            // R1 to FUN_020A51B0.
            TailResumeBlock2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34285568u, 5, true);
            // 0x020B2812: mov r1, #0x0
            ctx.R1 = 0u;
            // 0x020B2814: ldr r0, [r4]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4);
            // 0x020B2816: mvn r1, r1
            uint inverted = ~ctx.R1;
            ctx.N = ((int)inverted) < 0;
            ctx.Z = inverted == 0u;
            ctx.R1 = inverted;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34230704u, true);
            // 0x020B2818: bl 0x20a51b0
            ctx.R14 = 34285597u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34285596u);
            Funcs.FUN_020A51B0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34285596u))
                return;
            // Resume point 0x020B281C. The value FUN_020A51B0 leaves in R0 is kept in R5 across
            // the last call and becomes this routine's return value.
            TailResumeBlock3:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34285568u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34285600u, 3, true);
            // 0x020B281C: add r5, r0, #0x0
            {
                // Adding 0 copies R0. C and V both end clear for any value, because result equals
                // lhs.
                uint lhs = ctx.R0;
                uint rhs = 0u;
                uint result = lhs + rhs;
                ctx.C = result < lhs;
                ctx.V = (((lhs ^ result) & (rhs ^ result)) >> 31) != 0;
                ctx.R5 = result;
            }
            // 0x020B281E: ldr r0, [r4]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4);
            // 0x020B2820: mov r1, #0x1
            ctx.R1 = 1u;
            ctx.N = (((int)((ctx.R1))) < 0);
            ctx.Z = ctx.R1 == 0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34231144u, true);
            // 0x020B2822: bl 0x20a5368
            ctx.R14 = 34285607u;
            // FUN_020A5368 is called with R0 = [R4] and R1 = 1 after the result is saved, as at
            // the end of FUN_020B2768.
            LibRecomp.ARM9.Recomp.PushActiveCall(34285606u);
            Funcs.FUN_020A5368(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34285606u))
                return;
        // Reached after the last call, by the bne when no value matched (R5 still 0), or by a
        // resume at 0x020B2826.
        TailResumeBlock4:
            uint target;
            while (true)
            {
                NTRModern.ARM9.Scheduler.Cycles += 1u + LibRecomp.ARM9.CPUTiming.FetchCycles(34285600u, 2, true);
                // 0x020B2826: add r0, r5, #0x0
                {
                    // R0 = R5: either 0 or the saved result of FUN_020A51B0.
                    uint lhs = ctx.R5;
                    uint rhs = 0u;
                    uint result = lhs + rhs;
                    ctx.N = ((int)result) < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < lhs;
                    ctx.V = (((lhs ^ result) & (rhs ^ result)) >> 31) != 0;
                    ctx.R0 = result;
                }
                // 0x020B2828: pop {r3-r5, pc}
                {
                    uint base_addr_2 = ctx.R13;
                    uint addr_2 = base_addr_2;
                    ctx.R3 = NTRModern.ARM9.Memory.Read32(addr_2 + 0);
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(addr_2 + 4);
                    ctx.R5 = NTRModern.ARM9.Memory.Read32(addr_2 + 8);
                    target = NTRModern.ARM9.Memory.Read32(addr_2 + 12);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_2, 4, false);
                    ctx.R13 = base_addr_2 + 16u;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                    if ((target & 4294967294u) != returnAddress)
                    {
                        // A popped target of 0x020B2806 jumps back to the match block, and
                        // 0x020B2826 repeats this exit through continue. Other targets from
                        // 0x020B27EE (34285550) to 0x020B2837 throw JumpError tagged with the pop
                        // address 0x020B2828.
                        if ((target & 4294967294u) == 34285574u) goto TailResumeBlock1;
                        if ((target & 4294967294u) == 34285606u) continue;
                        if (((target & 4294967294u) - 34285550u) < 74u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B27EC", 34285608u, target);
                        uint saved_lr = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, saved_lr, returnAddress);
                    }
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~((uint)(0x20u))) | ((uint)((target & 0x1u) << 5)), 255);
            return;
        }
    }
}
