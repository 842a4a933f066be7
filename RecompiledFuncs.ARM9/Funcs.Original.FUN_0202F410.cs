/*
 * Decrements the counter word at offset 0 of the object in R0; if the result is still above zero,
 * it returns 0 and does nothing else. At zero or below it walks the same layout FUN_0202F3DC
 * walks: the byte at offset 8 counts 16-byte entries from offset 48, and each entry points at a
 * counted block of 8-byte elements. For every nonzero second word of an element, it calls the
 * address stored 12 bytes into whatever that word's target begins with. Two halfword bit tests at
 * offset 10 then decide whether a second counted list at offset 44 is visited the same way and
 * whether FUN_02026CE8 is called, and the function returns 1. The stack slots at [sp] and [sp+4]
 * carry the current block pointer and the outer count across calls, and the resume labels let an
 * unwind re-enter any loop.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0202F410(RecompContext ctx)
        {
            Recomp.NoteEntry(0x202F410u);
            // Caller's return address without the Thumb bit; both exit pops compare the popped
            // address against it.
            var recompMask = ctx.R14 & 0xFFFFFFFEu;
            // Each listed label is a point where a resumed unwind can continue inside the loops or
            // the exit paths, skipping the prologue and the counter decrement.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x202F426u)) goto L_0202F426;
                if (Recomp.TakePendingResume(0x202F434u)) goto L_0202F434;
                if (Recomp.TakePendingResume(0x202F446u)) goto L_0202F446;
                if (Recomp.TakePendingResume(0x202F448u)) goto L_0202F448;
                if (Recomp.TakePendingResume(0x202F44Eu)) goto L_0202F44E;
                if (Recomp.TakePendingResume(0x202F464u)) goto L_0202F464;
                if (Recomp.TakePendingResume(0x202F476u)) goto L_0202F476;
                if (Recomp.TakePendingResume(0x202F478u)) goto L_0202F478;
                if (Recomp.TakePendingResume(0x202F47Cu)) goto L_0202F47C;
                if (Recomp.TakePendingResume(0x202F48Cu)) goto L_0202F48C;
                if (Recomp.TakePendingResume(0x202F490u)) goto L_0202F490;
            }
            // The seven instructions from 0x202F410 to 0x202F41C, push through bgt, all lie in the
            // 32-byte region based at 0x202F400, hence one call with a count of 7.
            Scheduler.Cycles += +CPUTiming.FetchCycles(0x202F400u, 7, true);





            Recomp.NoteBlock(ctx, 0x202F410u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x202F410u);
            // Models push {r1-r7, r14}, with the return address in the highest of the eight words;
            // the two lowest slots are reused below as locals.
            var temp_sp = ctx.R13;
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
            ctx.R5 = ctx.R0; //mov r5, r0
            ctx.R0 = Loads.Word(ctx.R5); //ldr r0, [r5]
            // The counter is decremented and written back before the test, so every call consumes
            // one count, even one that returns 0.
            ctx.R0 = ctx.R0 - 1u; //sub r0, #1
            Memory.Write32(ctx.R5, ctx.R0); //str r0, [r5]
            {
                // Comparing with zero leaves V clear, so bgt reduces to nonzero and not negative.
                // A counter of 3 becomes 2 and takes the return-0 path, while 1 becomes 0 and 0
                // becomes 0xFFFFFFFF (-1), and both fall through to the processing.
                var r1 = ctx.R0;
                uint r2 = 0u;
                var r3 = r1 - r2;
                ctx.N = (int)r3 < 0;
                ctx.Z = r3 == 0;
                ctx.C = r1 >= r2;
                ctx.V = (int)((r1 ^ r2) & (r1 ^ r3)) < 0;
            }
            //bgt 0x0202F490
            if ((!ctx.Z && ctx.N == ctx.V))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202F490u, true);
                goto L_0202F490;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202F400u, 1, true) + CPUTiming.FetchCycles(0x202F420u, 3, true);
            // The outer count is an unsigned byte, parked in the saved-R2 slot at [sp+4], so on
            // the processing path the final pop hands it back in R2.
            ctx.R0 = Memory.Read8(ctx.R5 + 8u); //ldrb r0, [r5, #8]
            ctx.R6 = 0u; //mov r6, #0
            Memory.Write32(ctx.R13 + 4u, ctx.R0); //str r0, [r13, #4]
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202F44Eu, true); //b 0x0202F44E
            goto L_0202F44E;
        L_0202F426:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202F420u, 7, true);
            Recomp.NoteBlock(ctx, 0x202F426u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x202F426u);
            // Entry index 1 reads the word at object + 64. The block pointer goes to the saved-R1
            // slot at [sp], so it comes back in R1 once any entry was visited, and the block's
            // first word becomes the inner count in R7.
            ctx.R0 = ctx.R6 << 4; //lsl r0, r6, #4
            ctx.R0 = ctx.R5 + ctx.R0; //add r0, r5, r0
            ctx.R0 = Loads.Word(ctx.R0 + 48u); //ldr r0, [r0, #48]
            ctx.R4 = 0u; //mov r4, #0
            Memory.Write32(ctx.R13, ctx.R0); //str r0, [r13]
            ctx.R7 = Loads.Word(ctx.R0); //ldr r7, [r0]
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202F448u, true); //b 0x0202F448
            goto L_0202F448;
        L_0202F434:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202F420u, 6, true);
            Recomp.NoteBlock(ctx, 0x202F434u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x202F434u);
            ctx.R0 = Loads.Word(ctx.R13); //ldr r0, [r13]
            ctx.R1 = ctx.R4 << 3; //lsl r1, r4, #3
            ctx.R0 = ctx.R0 + ctx.R1; //add r0, r1
            // Element word = block + 8 + index*8, which is the word 4 bytes into the 8-byte
            // element whose address FUN_0202F3DC passes on; index 2 reads block + 24.
            ctx.R0 = Loads.Word(ctx.R0 + 8u); //ldr r0, [r0, #8]
            {
                var r1 = ctx.R0;
                uint r2 = 0u;
                var r3 = r1 - r2;
                ctx.N = (int)r3 < 0;
                ctx.Z = r3 == 0;
                ctx.C = r1 >= r2;
                ctx.V = (int)((r1 ^ r2) & (r1 ^ r3)) < 0;
            }
            //beq 0x0202F446
            if (ctx.Z)
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202F446u, true);
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x202F440u, 3, true); //blx r1
                // R0 keeps the element's pointer for the callee; R1 becomes the word 12 bytes past
                // the address stored in that pointer's first word.
                ctx.R1 = Loads.Word(ctx.R0); //ldr r1, [r0]
                ctx.R1 = Loads.Word(ctx.R1 + 12u); //ldr r1, [r1, #12]
                var r_5 = ctx.R1;
                ctx.R14 = 0x202F447u;
                Scheduler.Cycles += CPUTiming.JumpCycles(r_5, (r_5 & 1) != 0);
                ctx.R14 = 0x202F447u;
                Recomp.LookupFunc(r_5)(ctx);
                // After an unwind started by the callee, execution continues here only if
                // TryResumeAt accepts 0x202F446; otherwise the function returns at once.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202F446u))
                    return;
            }
        L_0202F446:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202F440u, 1, true); //add r4, #1
            ctx.R4 = ctx.R4 + 1u;
        L_0202F448:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202F440u, 2, true); //cmp r4, r7
            {
                uint r1 = ctx.R4;
                uint r2 = ctx.R7;
                // Only C is computed because blo reads nothing else; unsigned r4 >= r7 means a
                // block with a count of zero makes no calls.
                ctx.C = r1 >= r2;
            }
            //blo 0x0202F434
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202F434u, true);
                goto L_0202F434;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202F440u, 1, true); //add r6, #1
            ctx.R6 = ctx.R6 + 1u;
        L_0202F44E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202F440u, 3, true); //ldr r0, [r13, #4]
            // The count is reloaded from [sp+4] because R0 is reused for addresses inside the
            // loop; unsigned r6 >= count ends the outer walk, and a count of zero skips it
            // entirely.
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            {
                var r1 = ctx.R6;
                var r2 = ctx.R0;
                var r3 = r1 - r2;
                ctx.C = r1 >= r2;
                ctx.V = (int)((r1 ^ r2) & (r1 ^ r3)) < 0;
            }
            //blo 0x0202F426
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202F426u, true);
                goto L_0202F426;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202F440u, 4, true); //ldrh r1, [r5, #10] *Halfword*
            // The halfword bit with value 8 at offset 10 decides whether the list at offset 44 is
            // visited; when it is clear, control goes straight to the second bit test.
            ctx.R1 = Loads.Halfword(ctx.R5 + 10u);
            ctx.R0 = 8u; //mov r0, #8
            {
                var r = ctx.R0 & ctx.R1;
                ctx.Z = r == 0;
            }
            //beq 0x0202F47C
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202F47Cu, true);
                goto L_0202F47C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202F440u, 2, true) + CPUTiming.FetchCycles(0x202F460u, 2, true);
            // The word at offset 44 points at a list whose first word is its count, followed by
            // 4-byte slots; R4 indexes the slots and R6 holds the count.
            ctx.R0 = Loads.Word(ctx.R5 + 44u); //ldr r0, [r5, #44]
            ctx.R4 = 0u; //mov r4, #0
            ctx.R6 = Loads.Word(ctx.R0); //ldr r6, [r0]
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202F478u, true); //b 0x0202F478
            goto L_0202F478;
        L_0202F464:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202F460u, 6, true);
            Recomp.NoteBlock(ctx, 0x202F464u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x202F464u);
            // The list pointer is reloaded on each pass, and slot index 3 reads list + 4 + 12 =
            // list + 16. A nonzero slot gets the same call through the word 12 bytes into its
            // first word's target.
            ctx.R1 = Loads.Word(ctx.R5 + 44u); //ldr r1, [r5, #44]
            ctx.R0 = ctx.R4 << 2; //lsl r0, r4, #2
            ctx.R0 = ctx.R1 + ctx.R0; //add r0, r1
            ctx.R0 = Loads.Word(ctx.R0 + 4u); //ldr r0, [r0, #4]
            {
                var r1 = ctx.R0;
                uint r2 = 0u;
                var r3 = r1 - r2;
                ctx.N = (int)r3 < 0;
                ctx.Z = r3 == 0;
                ctx.C = r1 >= r2;
                ctx.V = (int)((r1 ^ r2) & (r1 ^ r3)) < 0;
            }
            //beq 0x0202F476
            if (ctx.Z)
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202F476u, true);
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x202F460u, 3, true); //blx r1
                ctx.R1 = Loads.Word(ctx.R0); //ldr r1, [r0]
                ctx.R1 = Loads.Word(ctx.R1 + 12u); //ldr r1, [r1, #12]
                var r_11 = ctx.R1;
                ctx.R14 = 0x202F477u;
                Scheduler.Cycles += CPUTiming.JumpCycles(r_11, (r_11 & 1) != 0);
                ctx.R14 = 0x202F477u;
                // As in the element loop, R0 still holds the slot's pointer when the looked-up
                // function runs.
                Recomp.LookupFunc(r_11)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202F476u))
                    return;
            }
        L_0202F476:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202F460u, 1, true); //add r4, #1
            ctx.R4 = ctx.R4 + 1u;
        L_0202F478:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202F460u, 2, true); //cmp r4, r6
            {
                uint r1 = ctx.R4;
                uint r2 = ctx.R6;
                var r3 = r1 - r2;
                // Unsigned test: a list count of zero ends this loop at once, and when the index
                // reaches the count, control falls into the second bit test.
                ctx.C = r1 >= r2;
                ctx.V = (int)((r1 ^ r2) & (r1 ^ r3)) < 0;
            }
            //blo 0x0202F464
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202F464u, true);
                goto L_0202F464;
            }
        L_0202F47C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x202F460u, 2, true) + CPUTiming.FetchCycles(0x202F480u, 3, true); //ldrh r1, [r5, #10] *UHalfword*
            // This test runs on every processing path, whether or not the list at offset 44 was
            // visited.
            ctx.R1 = Loads.Halfword(ctx.R5 + 10u);
            ctx.R0 = 2u; //mov r0, #2
            {
                // 2 << 12 = 0x2000, so the test checks bit 13 of the halfword. The carry is bit 20
                // of the unshifted value, the last bit shifted out, which for 2 is clear.
                var shifted = ctx.R0 << 12; //lsl r0, r0, #12
                ctx.C = (ctx.R0 & 1048576u) != 0;
                ctx.R0 = shifted;
            }
            {
                var r = ctx.R0 & ctx.R1;
                ctx.Z = r == 0;
            }
            //bne 0x0202F48C
            if (!ctx.Z)
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202F48Cu, true);
            else
            {
                // Reached only when bit 13 is clear; adding 0 copies the object pointer from R5
                // into R0 for FUN_02026CE8 and sets flags from it.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x202F480u, 3, true); //add r0, r5, #0
                {
                    var r1 = ctx.R5;
                    uint r2 = 0u;
                    var r3 = r1 + r2;
                    ctx.N = (int)r3 < 0;
                    ctx.Z = r3 == 0;
                    ctx.C = r3 < r1;
                    ctx.V = (int)((r1 ^ r3) & (r2 ^ r3)) < 0;
                    ctx.R0 = r3;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2026CE8u, true); //bl 0x02026CE8
                ctx.R14 = 0x202F48Du;
                Recomp.PushActiveCall(0x202F48Cu);
                Funcs.FUN_02026CE8(ctx);
                Recomp.PopActiveCall();
                // If the callee started an unwind that does not resume at 0x202F48C, the function
                // returns without reaching its own pop.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202F48Cu))
                    return;
            }
        L_0202F48C:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x202F480u, 2, true); //mov r0, #1
            // Return value 1 for the processing path; the pop below restores R1 to R7 but leaves
            // R0 as set here.
            uint const_1 = 1u; //mov r0, #1
            ctx.N = (int)const_1 < 0;
            ctx.Z = const_1 == 0;
            ctx.R0 = const_1;
            uint recompDest;
            {
                var temp_addr_2 = ctx.R13;
                ctx.R1 = Memory.Read32(temp_addr_2);
                ctx.R2 = Memory.Read32(temp_addr_2 + 4u);
                ctx.R3 = Memory.Read32(temp_addr_2 + 8u);
                ctx.R4 = Memory.Read32(temp_addr_2 + 12u);
                ctx.R5 = Memory.Read32(temp_addr_2 + 16u);
                ctx.R6 = Memory.Read32(temp_addr_2 + 20u);
                ctx.R7 = Memory.Read32(temp_addr_2 + 24u);
                recompDest = Memory.Read32(temp_addr_2 + 28u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_addr_2, 8, false);
                ctx.R13 = temp_addr_2 + 32u;
                Scheduler.Cycles += CPUTiming.JumpCycles(recompDest, (recompDest & 1) != 0);
                // A match with recompMask is a normal return, and a known label is jumped to. Any
                // other address in 0x202F412-0x202F493 throws, and the rest run through
                // IndirectJump and then a TailJump back to the saved R14. The entry address
                // 0x202F410 lies outside that range, so it is treated as an ordinary indirect
                // jump.
                if ((recompDest & 0xFFFFFFFE) != recompMask)
                {
                    var target = (recompDest & 0xFFFFFFFEu);
                    switch (target)
                    {
                        case 0x202F426: goto L_0202F426;
                        case 0x202F434: goto L_0202F434;
                        case 0x202F446: goto L_0202F446;
                        case 0x202F448: goto L_0202F448;
                        case 0x202F44E: goto L_0202F44E;
                        case 0x202F464: goto L_0202F464;
                        case 0x202F476: goto L_0202F476;
                        case 0x202F478: goto L_0202F478;
                        case 0x202F47C: goto L_0202F47C;
                        case 0x202F48C: goto L_0202F48C;
                        case 0x202F490: goto L_0202F490;
                    }

                    var targetToCall = recompDest & 0xFFFFFFFEu;
                    if (targetToCall >= 0x202F412 && targetToCall <= 0x202F493)
                        throw Recomp.JumpError("FUN_0202F410", 0x202F48Eu, recompDest);
                    var recompReturnAddr = ctx.R14;
                    Recomp.IndirectJump(ctx, recompDest);
                    Recomp.TailJump(ctx, recompReturnAddr, recompMask);
                }
            }
            // CPSR bit 5, the Thumb flag, is set from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((recompDest & 1u) << 5), 0xFF); //bx r14
            // Keeps the return-1 path from falling into the return-0 block below.
            return;
        L_0202F490:
            // Section: Loop 
            for (; ; )
            {
                // Return-0 path for a counter still above zero; when reached from the counter
                // test, no stack slot has been overwritten, so the pop restores R1 and R2 as they
                // were at entry.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x202F480u, 2, true); //mov r0, #0
                uint const_0 = 0u; //mov r0, #0
                ctx.N = (int)const_0 < 0;
                ctx.Z = const_0 == 0;
                ctx.R0 = const_0;
                {
                    var temp_addr_3 = ctx.R13;
                    ctx.R1 = Memory.Read32(temp_addr_3);
                    ctx.R2 = Memory.Read32(temp_addr_3 + 4u);
                    ctx.R3 = Memory.Read32(temp_addr_3 + 8u);
                    ctx.R4 = Memory.Read32(temp_addr_3 + 12u);
                    ctx.R5 = Memory.Read32(temp_addr_3 + 16u);
                    ctx.R6 = Memory.Read32(temp_addr_3 + 20u);
                    ctx.R7 = Memory.Read32(temp_addr_3 + 24u);
                    recompDest = Memory.Read32(temp_addr_3 + 28u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_addr_3, 8, false);
                    ctx.R13 = temp_addr_3 + 32u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(recompDest, (recompDest & 1) != 0);
                    // Unlike the return-1 pop, this one breaks out of the loop to reach the CPSR
                    // write after it, but the dispatch rules are the same.
                    if ((recompDest & 0xFFFFFFFE) == recompMask) break;
                    var target = (recompDest & 0xFFFFFFFEu);
                    switch (target)
                    {
                        case 0x202F426: goto L_0202F426;
                        case 0x202F434: goto L_0202F434;
                        case 0x202F446: goto L_0202F446;
                        case 0x202F448: goto L_0202F448;
                        case 0x202F44E: goto L_0202F44E;
                        case 0x202F464: goto L_0202F464;
                        case 0x202F476: goto L_0202F476;
                        case 0x202F478: goto L_0202F478;
                        case 0x202F47C: goto L_0202F47C;
                        case 0x202F48C: goto L_0202F48C;
                        case 0x202F490: goto L_0202F490;
                    }

                    var targetToCall = recompDest & 0xFFFFFFFEu;
                    if (targetToCall >= 0x202F412 && targetToCall <= 0x202F493)
                        throw Recomp.JumpError("FUN_0202F410", 0x202F492u, recompDest);
                    var recompReturnAddr = ctx.R14;
                    Recomp.IndirectJump(ctx, recompDest);
                    Recomp.TailJump(ctx, recompReturnAddr, recompMask);
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((recompDest & 1u) << 5), 0xFF); //bx r14
        }
    }
}
