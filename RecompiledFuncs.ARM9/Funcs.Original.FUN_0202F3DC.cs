/*
 * Walks a two-level table hanging off the object in R0 and calls FUN_0202E928 once for every
 * 8-byte element it finds. The byte at offset 8 gives how many 16-byte entries start at offset 48.
 * The first word of each entry points to a block whose first word is an element count, followed by
 * the elements. The object pointer and the current element base live in the first two stack slots,
 * so the pending-resume labels can re-enter the nested loops after an unwind. The exit pop loads
 * R1 from the slot holding the object pointer. It loads R2 from the element base slot, which holds
 * the last base once any entry was visited.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0202F3DC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x202F3DCu);
            // Caller's return address with the Thumb bit cleared; the exit pop compares the popped
            // return address against it to tell a plain return from a redirected one.
            var recompMask = ctx.R14 & 0xFFFFFFFEu;
            // When an unwind is being resumed, a matching TakePendingResume jumps straight to that
            // label and skips the prologue, so the loops rely on the registers and stack slots
            // already in place.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x202F3E6u)) goto L_0202F3E6;
                if (Recomp.TakePendingResume(0x202F3F8u)) goto L_0202F3F8;
                if (Recomp.TakePendingResume(0x202F402u)) goto L_0202F402;
                if (Recomp.TakePendingResume(0x202F404u)) goto L_0202F404;
                if (Recomp.TakePendingResume(0x202F40Au)) goto L_0202F40A;
            }
            // Each FetchCycles call covers the two-byte instructions lying in one 32-byte-aligned
            // region: 0x202F3DC and 0x202F3DE fall under 0x202F3C0, and 0x202F3E0 through
            // 0x202F3E4 fall under 0x202F3E0, giving counts of 2 and 3.
            Scheduler.Cycles += +CPUTiming.FetchCycles(0x202F3C0u, 2, true) + CPUTiming.FetchCycles(0x202F3E0u, 3, true);







            Recomp.NoteBlock(ctx, 0x202F3DCu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x202F3DCu);
            var temp_sp = ctx.R13;
            // Models push {r1-r7, r14}: eight words stored upward from SP-32, with the return
            // address highest; SequentialSaving is then subtracted for the sequential burst.
            var temp_addr = temp_sp - 0x20u;
            Memory.Write32(temp_addr + 0u, ctx.R1);
            Memory.Write32(temp_addr + 4u, ctx.R2);
            Memory.Write32(temp_addr + 8u, ctx.R3);
            Memory.Write32(temp_addr + 12u, ctx.R4);
            Memory.Write32(temp_addr + 16u, ctx.R5);
            Memory.Write32(temp_addr + 20u, ctx.R6);
            Memory.Write32(temp_addr + 24u, ctx.R7);
            Memory.Write32(temp_addr + 28u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_addr, 8, true);
            ctx.R13 = temp_sp - 32u;
            // Overwrites the saved-R1 slot with the object pointer; the loops use it as a local,
            // and it is what the final pop loads into R1.
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R4 = 0u; //mov r4, #0
            // The outer count is one unsigned byte, so there are at most 255 entries; a count of
            // zero exits on the first comparison without calling anything.
            ctx.R7 = Memory.Read8(ctx.R0 + 8u); //ldrb r7, [r0, #8]

            Scheduler.Cycles += CPUTiming.JumpCycles(0x202F40Au, true); //b 0x0202F40A
            goto L_0202F40A;
        L_0202F3E6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202F3E0u, 9, true);
            Recomp.NoteBlock(ctx, 0x202F3E6u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x202F3E6u);
            // Entry address = object + 48 + index*16, so index 2 reads the word at object + 80.
            ctx.R0 = Loads.Word(ctx.R13); //ldr r0, [r13]
            ctx.R1 = ctx.R4 << 4; //lsl r1, r4, #4
            ctx.R0 = ctx.R0 + ctx.R1; //add r0, r1
            ctx.R0 = Loads.Word(ctx.R0 + 48u); //ldr r0, [r0, #48]
            ctx.R5 = 0u; //mov r5, #0
            // R6 takes the element count from the block's first word; [sp+4] then points at the
            // first element just past it.
            ctx.R6 = Loads.Word(ctx.R0); //ldr r6, [r0]
            ctx.R0 = ctx.R0 + 4u; //add r0, #4
            Memory.Write32(ctx.R13 + 4u, ctx.R0); //str r0, [r13, #4]
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202F404u, true); //b 0x0202F404
            goto L_0202F404;
        L_0202F3F8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202F3E0u, 4, true) + CPUTiming.FetchCycles(0x202F400u, 1, true);
            Recomp.NoteBlock(ctx, 0x202F3F8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x202F3F8u);
            ctx.R0 = Loads.Word(ctx.R13 + 4u); //ldr r0, [r13, #4]
            // Element address = base + index*8, so with base B the calls receive B, B+8, B+16 and
            // so on; the NZCV update is not read before the call.
            ctx.R1 = ctx.R5 << 3; //lsl r1, r5, #3
            {
                var r1 = ctx.R0;
                var r2 = ctx.R1;
                var r3 = r1 + r2;
                ctx.N = (int)r3 < 0;
                ctx.Z = r3 == 0;
                ctx.C = r3 < r1;
                ctx.V = (int)((r1 ^ r3) & (r2 ^ r3)) < 0;
                ctx.R0 = r3;
            } //add r0, r1
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202E928u, true); //bl 0x0202E928
            // Bit 0 of R14 marks a Thumb return, while the active call is recorded with the even
            // address where execution continues.
            ctx.R14 = 0x202F403u;
            Recomp.PushActiveCall(0x202F402u);
            Funcs.FUN_0202E928(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202F402u))
                return;
        L_0202F402:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202F400u, 1, true); //add r5, #1
            ctx.R5 = ctx.R5 + 1u;
        L_0202F404:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202F400u, 2, true); //cmp r5, r6
            {
                uint r1 = ctx.R5;
                uint r2 = ctx.R6;
                // Only the carry is computed because blo tests C alone; C is the unsigned r5 >=
                // r6, so a block with a count of zero makes no calls.
                ctx.C = r1 >= r2;
            }
            //blo 0x0202F3F8
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202F3F8u, true);
                goto L_0202F3F8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202F400u, 1, true); //add r4, #1
            ctx.R4 = ctx.R4 + 1u;
        L_0202F40A:
            // Section: Loop 
            uint recompDest;
            for (; ; )
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x202F400u, 2, true); //cmp r4, r7
                {
                    uint r1 = ctx.R4;
                    uint r2 = ctx.R7;
                    var r3 = r1 - r2;
                    ctx.N = (int)r3 < 0;
                    ctx.Z = r3 == 0;
                    // Unsigned comparison: index 0 against a count of 3 clears C, so blo goes back
                    // to the entry body; once index reaches the count, C is set and the pop runs.
                    ctx.C = r1 >= r2;
                    ctx.V = (int)((r1 ^ r2) & (r1 ^ r3)) < 0;
                }
                //blo 0x0202F3E6
                if (!ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x202F3E6u, true);
                    goto L_0202F3E6;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x202F400u, 1, true); //pop {r1-r7, r15}
                {
                    var temp_addr_1 = ctx.R13;
                    ctx.R1 = Memory.Read32(temp_addr_1);
                    ctx.R2 = Memory.Read32(temp_addr_1 + 4u);
                    ctx.R3 = Memory.Read32(temp_addr_1 + 8u);
                    ctx.R4 = Memory.Read32(temp_addr_1 + 12u);
                    ctx.R5 = Memory.Read32(temp_addr_1 + 16u);
                    ctx.R6 = Memory.Read32(temp_addr_1 + 20u);
                    ctx.R7 = Memory.Read32(temp_addr_1 + 24u);
                    // The popped return address goes into recompDest instead of R15, so it can be
                    // checked before control leaves.
                    recompDest = Memory.Read32(temp_addr_1 + 28u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_addr_1, 8, false);
                    ctx.R13 = temp_addr_1 + 32u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(recompDest, (recompDest & 1) != 0);
                    // A popped address equal to the caller's return is a normal return. A label in
                    // this function is jumped to, and any other address in 0x202F3DE-0x202F40F
                    // throws. Anything else runs through IndirectJump and then a TailJump back to
                    // the saved R14.
                    if ((recompDest & 0xFFFFFFFE) == recompMask) break;
                    var target = (recompDest & 0xFFFFFFFEu);
                    switch (target)
                    {
                        case 0x202F3E6: goto L_0202F3E6;
                        case 0x202F3F8: goto L_0202F3F8;
                        case 0x202F404: goto L_0202F404;
                        case 0x202F40A: goto L_0202F40A;
                    }

                    var targetToCall = recompDest & 0xFFFFFFFEu;
                    if (targetToCall >= 0x202F3DE && targetToCall <= 0x202F40F)
                        throw Recomp.JumpError("FUN_0202F3DC", 0x202F40Eu, recompDest);
                    var recompReturnAddr = ctx.R14;
                    Recomp.IndirectJump(ctx, recompDest);
                    Recomp.TailJump(ctx, recompReturnAddr, recompMask);
                }
                break;
            }
            // CPSR bit 5, the Thumb flag, is set from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((recompDest & 1u) << 5), 0xFF); //bx r14
        }
    }
}
