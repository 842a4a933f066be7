/*
 * Emulates three Thumb routines that act on an object whose address arrives in R0. Each block
 * charges CPU cycles to Scheduler and services due events. FUN_0206C6BC rewrites the low ten bits
 * of a halfword at offset 4. FUN_0206C6D4 calls FUN_0206C734 and passes that call's R0 result to a
 * virtual method of each non-null entry in a table with 0x30-byte stride; before that it may make
 * an optional pass over up to seven pointer slots, and it returns the same result. FUN_0206C734
 * derives a 0/1 flag, keeps a stored copy of it in step through a virtual call, writes three
 * scaled values into the object and hands a stack buffer to two helpers. The two larger routines
 * can be re-entered at labels placed after each call, and their final pop may return, loop back
 * inside the routine, or jump elsewhere.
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
            /// <summary>
            /// Replaces bits 0-9 of the halfword at R0+4 with bits 0-9 of R1 and keeps bits 10-15.
            /// Example: halfword 0xA5FF with R1 = 0x123 gives 0xA400 | 0x123 = 0xA523. R1 ends
            /// holding the written value, and R2 and R3 are overwritten.
            /// </summary>
            public static void FUN_0206C6BC(RecompContext ctx)
            {
                Recomp.NoteEntry(0x206C6BCu);
                // Entry return address with the Thumb bit cleared; after bx lr it tells a normal
                // return apart from an LR that has changed.
                uint returnAddr_053A = (uint)(ctx.R14 & ~(uint)1);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206C6A0, 2, true) + CPUTiming.FetchCycles(0x206C6C0, 7, true);
                Recomp.NoteBlock(ctx, 0x206C6BCu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x206C6BCu);
                ctx.R3 = Loads.Halfword((uint)((ctx.R0) + (uint)4)); // ldrh r3, [r0, #4]
                ctx.R2 = 0x3Fu; // mov r2, #0x3F
                // C takes bit 22 of R2, the last bit a left shift by 10 moves out, which is 0 for
                // 0x3F. R2 becomes 0xFC00, the mask of the six high bits that are kept.
                uint sftOut_053D = ctx.R2 << 10; ctx.C = (ctx.R2 & 0x400000u) != 0U; // lsl r2, r2, #0xa
                ctx.R2 = sftOut_053D;
                uint op1_053E = ctx.R3; uint op2_053E = ctx.R2; uint res_053E = op1_053E & op2_053E; ctx.R3 = res_053E; // and r3, r2
                // The pool literal is 0x3FF, the mask of the ten low bits being replaced.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206C6D0); ctx.R2 = 0x3FFu; // ldr r2, [pc, #0x8]
                uint op1_053F = ctx.R1; uint op2_053F = ctx.R2; uint res_053F = op1_053F & op2_053F; ctx.R1 = res_053F; // and r1, r2
                // Only N and Z follow the OR result; C and V keep their earlier values.
                uint op1_0540 = ctx.R1; uint op2_0540 = ctx.R3; uint res_0540 = op1_0540 | op2_0540; ctx.N = (int)res_0540 < 0; ctx.Z = res_0540 == 0; ctx.R1 = res_0540; // orr r1, r3
                Memory.Write16((uint)((ctx.R0) + (uint)4), (ushort)(ctx.R1)); // strh r1, [r0, #4]
                uint dbgVal_0541 = ctx.R14;
                uint prev_0541 = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(dbgVal_0541, ((dbgVal_0541 & 1) != 0)); // bx lr
                // If LR no longer equals the entry return address, a target inside this routine's
                // own range is raised as a jump error. Any other target is entered through
                // IndirectJump and then TailJump.
                if ((ctx.R14 & ~(uint)1) != returnAddr_053A)
                {
                    if ((ctx.R14 & ~(uint)1) >= 0x206C6BEu & (ctx.R14 & ~(uint)1) < 0x206C6D4u) throw Recomp.JumpError("FUN_0206C6BC", 0x206C6CCu, ctx.R14);
                    uint returnTarget_053A = ctx.R14;
                    Recomp.IndirectJump(ctx, prev_0541);
                    Recomp.TailJump(ctx, returnTarget_053A, returnAddr_053A);
                }
                // Sets or clears the CPSR Thumb bit (bit 5) from bit 0 of LR, as bx does on
                // return.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & 1) << 5, 0xFF);
            }

            /// <summary>
            /// Saves R3-R7 and LR, keeps the object in R5 and calls FUN_0206C734 with R0-R2 as
            /// received. That call's R0 is held in R7 and returned. If bit 0 of the word at R5+0x50
            /// is set, the slots from R5+0x24 to R5+0x3C are walked first. After that, every
            /// non-null entry pointer in the table at R5+0x40 gets a virtual call, for indices
            /// below the count at R5+0x44.
            /// </summary>
            public static void FUN_0206C6D4(RecompContext ctx)
            {
                Recomp.NoteEntry(0x206C6D4u);
                uint returnAddr_054E = (uint)(ctx.R14 & ~(uint)1);
                // With a resume pending, control jumps straight to the matching label. Each label
                // is a point just after a call or a loop head, so re-entry mid-way skips the
                // prologue and frame setup.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x206C6DCu)) goto L_206C6DC;
                    if (Recomp.TakePendingResume(0x206C6EAu)) goto L_206C6EA;
                    if (Recomp.TakePendingResume(0x206C6FAu)) goto L_206C6FA;
                    if (Recomp.TakePendingResume(0x206C6FCu)) goto L_206C6FC;
                    if (Recomp.TakePendingResume(0x206C70Au)) goto L_206C70A;
                    if (Recomp.TakePendingResume(0x206C712u)) goto L_206C712;
                    if (Recomp.TakePendingResume(0x206C728u)) goto L_206C728;
                    if (Recomp.TakePendingResume(0x206C72Au)) goto L_206C72A;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206C6C0, 4, true);
                Recomp.NoteBlock(ctx, 0x206C6D4u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x206C6D4u);
                // The 24-byte frame holds R3, R4, R5, R6, R7 and LR at offsets 0 to 20. SP is
                // committed only after all six stores, and SequentialSaving is subtracted for the
                // consecutive burst.
                uint immOp1_054F = (uint)ctx.R13; uint op2_054F = 0x18u; uint res_054F = immOp1_054F - op2_054F; // sub sp, sp, #0x18
                uint addr_0550 = (uint)((res_054F) + (uint)0); Memory.Write32((uint)(addr_0550), (uint)(ctx.R3)); // str r3, [sp]
                Memory.Write32((uint)((addr_0550) + (uint)4), (uint)(ctx.R4)); // str r4, [sp, #4]
                Memory.Write32((uint)((addr_0550) + (uint)8), (uint)(ctx.R5)); // str r5, [sp, #8]
                Memory.Write32((uint)((addr_0550) + (uint)12), (uint)(ctx.R6)); // str r6, [sp, #0xc]
                Memory.Write32((uint)((addr_0550) + (uint)16), (uint)(ctx.R7)); // str r7, [sp, #0x10]
                Memory.Write32((uint)((addr_0550) + (uint)20), (uint)(ctx.R14)); // str lr, [sp, #0x14]
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0550, 6, true);
                ctx.R13 = res_054F;
                uint op1_0551 = ctx.R0; uint op2_0551 = 0u; uint res32_0551 = op1_0551 + op2_0551; ctx.N = (int)res32_0551 < 0; ctx.Z = res32_0551 == 0; ctx.C = res32_0551 < op1_0551; ctx.V = (int)((op1_0551 ^ res32_0551) & (op2_0551 ^ res32_0551)) < 0; ctx.R5 = (uint)(res32_0551); // add r5, r0, #0x0
                // LR receives the return address with bit 0 set, marking a Thumb return.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206C734, true); ctx.R14 = 0x206C6DDu; // bl 0x206c734
                Recomp.PushActiveCall(0x206C6DCu);
                Funcs.FUN_0206C734(ctx);
                Recomp.PopActiveCall();
                // If the call left Recomp unwinding and it cannot resume at this site, the routine
                // returns at once. Otherwise execution continues at the label below.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206C6DCu)) { return; }
                L_206C6DC: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206C6C0, 2, true) + CPUTiming.FetchCycles(0x206C6E0, 3, true);
                ctx.R7 = (uint)ctx.R0; // mov r7, r0
                ctx.R0 = Loads.Word((uint)((ctx.R5) + (uint)80)); // ldr r0, [r5, #0x50]
                // The lsl 31 / lsr 31 pair keeps only bit 0 of the word at R5+0x50. For example,
                // 0x7 gives 1 and 0x6 gives 0. A zero result skips the slot pass.
                ctx.R0 = ctx.R0 << 31; // lsl r0, r0, #0x1f
                uint sftOut_0553 = ctx.R0 >> 31; ctx.Z = sftOut_0553 == 0; ctx.R0 = sftOut_0553; // lsr r0, r0, #0x1f
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x206C70A, true); goto L_206C70A; // beq 0x206c70a
                }
                // R4 is the slot index for the pass and starts at 0.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206C6E0, 2, true); ctx.R4 = 0u; // mov r4, #0x0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206C6FC, true); goto L_206C6FC; // b 0x206c6fc
                L_206C6EA: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206C6E0, 8, true);
                Recomp.NoteBlock(ctx, 0x206C6EAu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x206C6EAu);
                // Arguments for FUN_02072D30, with S the slot value. The count at R5+0x44 is
                // stored at SP; that is the saved-R3 slot, which the final pop reloads into R3. R0
                // is the word at S+8, R2 the word at R5+8, R3 the table base from R5+0x40, and R1
                // is S+12.
                ctx.R0 = Loads.Word((uint)((ctx.R5) + (uint)68)); // ldr r0, [r5, #0x44]
                Memory.Write32((uint)(ctx.R13), (uint)(ctx.R0)); // str r0, [sp]
                ctx.R0 = Loads.Word((uint)((ctx.R1) + (uint)8)); // ldr r0, [r1, #8]
                ctx.R2 = Loads.Word((uint)((ctx.R5) + (uint)8)); // ldr r2, [r5, #8]
                ctx.R3 = Loads.Word((uint)((ctx.R5) + (uint)64)); // ldr r3, [r5, #0x40]
                uint immOp1_0554 = (uint)ctx.R1; uint op2_0554 = 12u; uint res32_0554 = immOp1_0554 + op2_0554; ctx.N = (int)res32_0554 < 0; ctx.Z = res32_0554 == 0; ctx.C = res32_0554 < immOp1_0554; ctx.V = (int)((immOp1_0554 ^ res32_0554) & (op2_0554 ^ res32_0554)) < 0; ctx.R1 = (uint)(res32_0554); // add r1, r1, #0xc
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2072D30, true); ctx.R14 = 0x206C6FBu; // bl 0x2072d30
                Recomp.PushActiveCall(0x206C6FAu);
                Funcs.FUN_02072D30(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206C6FAu)) { return; }
                L_206C6FA: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206C6E0, 1, true);
                ctx.R4 = ctx.R4 + 1u; // add r4, #0x1
                L_206C6FC: ;
                // Signed compare with 7: bge leaves once R4 reaches 7, so at most seven slots are
                // visited. Only N and V are computed because bge reads only those.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206C6E0, 2, true); uint op1_0555 = ctx.R4; uint op2_0555 = 7u; uint result_0555 = op1_0555 - op2_0555; ctx.N = (int)result_0555 < 0; ctx.V = (int)((op1_0555 ^ op2_0555) & (op1_0555 ^ result_0555)) < 0; if (ctx.N == ctx.V) // cmp r4, #0x7
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x206C70A, true); goto L_206C70A; // bge 0x206c70a
                }
                // The slot address is R5 + R4*4 + 0x24; for R4 = 2 that is R5+0x2C. A zero slot
                // ends the pass early, and a non-zero one branches back to L_206C6EA.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206C700, 5, true); ctx.R0 = ctx.R4 << 2; // lsl r0, r4, #0x2
                ctx.R0 = (uint)((ctx.R5) + (uint)ctx.R0); // add r0, r5, r0
                ctx.R1 = Loads.Word((uint)((ctx.R0) + (uint)36)); // ldr r1, [r0, #0x24]
                uint temp_0556 = ctx.R1; ctx.Z = temp_0556 == 0; if (!ctx.Z) // cmp r1, #0x0
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x206C6EA, true); goto L_206C6EA; // bne 0x206c6ea
                }
                L_206C70A: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206C700, 4, true);
                // R6 = R5+12 becomes the R2 argument of every table call, and R4 restarts at 0 as
                // the table index.
                ctx.R6 = (uint)ctx.R5; // mov r6, r5
                ctx.R4 = 0u; // mov r4, #0x0
                ctx.R6 = ctx.R6 + 12u; // add r6, #0xc
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206C72A, true); goto L_206C72A; // b 0x206c72a
                L_206C712: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206C700, 6, true);
                Recomp.NoteBlock(ctx, 0x206C712u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x206C712u);
                ctx.R0 = 0x30u; // mov r0, #0x30
                ctx.R1 = Loads.Word((uint)((ctx.R5) + (uint)64)); // ldr r1, [r5, #0x40]
                // Entries are 0x30 bytes apart, so index 3 reads base+0x90. Only the first word of
                // each entry, a pointer, is used here; zero skips the entry.
                uint op1_0557 = ctx.R4; uint op2_0557 = ctx.R0; uint res32_0557 = op1_0557 * op2_0557; ctx.R0 = (uint)(res32_0557); // mul r0, r4
                ctx.R0 = Loads.Word((uint)((ctx.R1) + (uint)ctx.R0)); // ldr r0, [r1, r0]
                uint temp_0558 = ctx.R0; ctx.Z = temp_0558 == 0; if (ctx.Z) // cmp r0, #0x0
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x206C728, true); goto L_206C728; // beq 0x206c728
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206C700, 1, true) + CPUTiming.FetchCycles(0x206C720, 4, true);
                // Calls the method at offset 0x1C of the entry object's vtable with R0 = entry, R1
                // = R7 (the FUN_0206C734 result) and R2 = R5+12. LookupFunc maps the loaded
                // address to its emulated function.
                ctx.R3 = Loads.Word((uint)ctx.R0); // ldr r3, [r0]
                ctx.R1 = (uint)ctx.R7; // mov r1, r7
                ctx.R3 = Loads.Word((uint)((ctx.R3) + (uint)28)); // ldr r3, [r3, #0x1c]
                uint op1_0559 = ctx.R6; uint op2_0559 = 0u; uint res32_0559 = op1_0559 + op2_0559; ctx.N = (int)res32_0559 < 0; ctx.Z = res32_0559 == 0; ctx.C = res32_0559 < op1_0559; ctx.V = (int)((op1_0559 ^ res32_0559) & (op2_0559 ^ res32_0559)) < 0; ctx.R2 = (uint)(res32_0559); // add r2, r6, #0x0
                uint dbgVal_055A = ctx.R3; ctx.R14 = 0x206C729u; // blx r3
                Scheduler.Cycles += CPUTiming.JumpCycles(dbgVal_055A, ((dbgVal_055A & 1) != 0));
                ctx.R14 = 0x206C729u;
                Recomp.LookupFunc(dbgVal_055A)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206C728u)) { return; }
                L_206C728: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206C720, 1, true);
                ctx.R4 = ctx.R4 + 1u; // add r4, #0x1
                L_206C72A: ;
                uint dbgVal_055E;
                do
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x206C720, 3, true);
                    // The count at R5+0x44 is reloaded on every pass, so a method that changes it
                    // changes how many entries are visited. A count of zero skips the table. bcc
                    // makes the compare unsigned.
                    ctx.R0 = Loads.Word((uint)((ctx.R5) + (uint)68)); // ldr r0, [r5, #0x44]
                    uint temp_055B = ctx.R4; uint temp2_055B = ctx.R0; ctx.C = temp_055B >= temp2_055B; // cmp r4, r0
                    if (!ctx.C) // bcc 0x206c712
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x206C712, true); goto L_206C712;
                    }
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x206C720, 2, true);
                    // R0 = R7 is the value returned to the caller.
                    uint op1_055C = ctx.R7; uint op2_055C = 0u; uint res32_055C = op1_055C + op2_055C; ctx.N = (int)res32_055C < 0; ctx.Z = res32_055C == 0; ctx.C = res32_055C < op1_055C; ctx.V = (int)((op1_055C ^ res32_055C) & (op2_055C ^ res32_055C)) < 0; ctx.R0 = (uint)(res32_055C); // add r0, r7, #0x0
                    // Pops R3-R7 and the return address from the frame and releases its 24 bytes.
                    uint addr_055D = ctx.R13;
                    uint addr2_055D = (uint)addr_055D;
                    ctx.R3 = Memory.Read32(addr2_055D);
                    ctx.R4 = Memory.Read32(addr2_055D + 4);
                    ctx.R5 = Memory.Read32(addr2_055D + 8);
                    ctx.R6 = Memory.Read32(addr2_055D + 12);
                    ctx.R7 = Memory.Read32(addr2_055D + 16);
                    uint newLR_055D = Memory.Read32(addr2_055D + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2_055D, 6, false);
                    ctx.R13 = addr_055D + 24;
                    dbgVal_055E = newLR_055D; Scheduler.Cycles += CPUTiming.JumpCycles(dbgVal_055E, ((dbgVal_055E & 1) != 0)); // pop {r3-r7, pc}
                    // The popped address chooses the exit. The entry return address ends normally,
                    // a label of this routine resumes there, and any other address inside the
                    // routine is a jump error. Outside addresses go through IndirectJump and
                    // TailJump.
                    if ((newLR_055D & ~(uint)1) == returnAddr_054E) goto L_206C734;
                    uint mask_055E = (uint)(newLR_055D & ~(uint)1);
                    if (mask_055E == 0x206c6eau) goto L_206C6EA;
                    if (mask_055E == 0x206c6fcu) goto L_206C6FC;
                    if (mask_055E == 0x206c70au) goto L_206C70A;
                    if (mask_055E == 0x206c712u) goto L_206C712;
                    if (mask_055E == 0x206c728u) goto L_206C728;
                    if (mask_055E == 0x206c72au) goto L_206C72A;
                    if ((newLR_055D & ~(uint)1) >= 0x206c6d6u & (newLR_055D & ~(uint)1) < 0x206c734u) throw Recomp.JumpError("FUN_0206C6D4", 0x206C732u, dbgVal_055E);
                    uint dbgVal_055F = ctx.R14;
                    Recomp.IndirectJump(ctx, newLR_055D);
                    Recomp.TailJump(ctx, dbgVal_055F, returnAddr_054E);
                } while(false);
                L_206C734: ;
                // Sets the CPSR Thumb bit from bit 0 of the popped address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (dbgVal_055E & 1) << 5, 0xFF);
            }

            /// <summary>
            /// Takes the object in R0 plus R1 and R2, and returns in R0 a flag held in R4. The flag
            /// is 1 only when R1 is non-zero and the word at offset 0x10 of the object pointed to
            /// by R5+8 is zero.
            /// </summary>
            public static void FUN_0206C734(RecompContext ctx)
            {
                Recomp.NoteEntry(0x206C734u);
                uint returnAddr_0560 = (uint)(ctx.R14 & ~(uint)1);
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x206C74Cu)) goto L_206C74C;
                    if (Recomp.TakePendingResume(0x206C74Eu)) goto L_206C74E;
                    if (Recomp.TakePendingResume(0x206C75Cu)) goto L_206C75C;
                    if (Recomp.TakePendingResume(0x206C768u)) goto L_206C768;
                    if (Recomp.TakePendingResume(0x206C772u)) goto L_206C772;
                    if (Recomp.TakePendingResume(0x206C796u)) goto L_206C796;
                    if (Recomp.TakePendingResume(0x206C7A0u)) goto L_206C7A0;
                    if (Recomp.TakePendingResume(0x206C7A8u)) goto L_206C7A8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206C720, 6, true);
                Recomp.NoteBlock(ctx, 0x206C734u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x206C734u);
                // Saves R1-R7 and LR in a 32-byte frame. SP is later handed to FUN_0202CBC0 and
                // FUN_02029164 as a buffer, so the pop may reload low registers from what those
                // calls wrote there.
                uint immOp1_0561 = (uint)ctx.R13; uint op2_0561 = 0x20u; uint res_0561 = immOp1_0561 - op2_0561; // sub sp, sp, #0x20
                uint addr_0562 = (uint)((res_0561) + (uint)0); Memory.Write32((uint)(addr_0562), (uint)(ctx.R1)); // str r1, [sp]
                Memory.Write32((uint)((addr_0562) + (uint)4), (uint)(ctx.R2)); // str r2, [sp, #4]
                Memory.Write32((uint)((addr_0562) + (uint)8), (uint)(ctx.R3)); // str r3, [sp, #8]
                Memory.Write32((uint)((addr_0562) + (uint)12), (uint)(ctx.R4)); // str r4, [sp, #0xc]
                Memory.Write32((uint)((addr_0562) + (uint)16), (uint)(ctx.R5)); // str r5, [sp, #0x10]
                Memory.Write32((uint)((addr_0562) + (uint)20), (uint)(ctx.R6)); // str r6, [sp, #0x14]
                Memory.Write32((uint)((addr_0562) + (uint)24), (uint)(ctx.R7)); // str r7, [sp, #0x18]
                Memory.Write32((uint)((addr_0562) + (uint)28), (uint)(ctx.R14)); // str lr, [sp, #0x1c]
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0562, 8, true);
                ctx.R13 = res_0561;
                ctx.R4 = (uint)ctx.R1; // mov r4, r1
                ctx.R5 = (uint)ctx.R0; // mov r5, r0
                ctx.R6 = (uint)ctx.R2; // mov r6, r2
                // Flag trace: R1 = 0 gives R4 = 0. R1 ≠ 0 with word[word[R5+8]+0x10] ≠ 0 gives R4
                // = 0. R1 ≠ 0 with that word 0 gives R4 = 1.
                uint temp_0563 = ctx.R4; ctx.Z = temp_0563 == 0; if (ctx.Z) // cmp r4, #0x0
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x206C74C, true); goto L_206C74C; // beq 0x206c74c
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206C740, 4, true); ctx.R0 = Loads.Word((uint)((ctx.R5) + (uint)8)); // ldr r0, [r5, #8]
                ctx.R0 = Loads.Word((uint)((ctx.R0) + (uint)16)); // ldr r0, [r0, #0x10]
                uint temp_0564 = ctx.R0; ctx.Z = temp_0564 == 0; if (!ctx.Z) // cmp r0, #0x0
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x206C74C, true); goto L_206C74C; // bne 0x206c74c
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206C740, 2, true); ctx.R4 = 1u; // mov r4, #0x1
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206C74E, true); goto L_206C74E; // b 0x206c74e
                L_206C74C: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206C740, 1, true); ctx.R4 = 0u; // mov r4, #0x0
                L_206C74E: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206C740, 2, true);
                // Keeps the word at R5+4 in step with R4. Flag 1 with stored 0 writes 1; flag 0
                // with stored non-zero writes 0; either way the vtable method at 0x18 is then
                // called. When they already agree, with any non-zero stored value counting as set,
                // both the write and the call are skipped.
                uint temp_0565 = ctx.R4; ctx.Z = temp_0565 == 0; if (ctx.Z) // cmp r4, #0x0
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x206C75C, true); goto L_206C75C; // beq 0x206c75c
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206C740, 3, true); ctx.R0 = Loads.Word((uint)((ctx.R5) + (uint)4)); // ldr r0, [r5, #4]
                uint temp_0566 = ctx.R0; ctx.Z = temp_0566 == 0; if (!ctx.Z) // cmp r0, #0x0
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x206C75C, true); goto L_206C75C; // bne 0x206c75c
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206C740, 2, true); ctx.R1 = 1u; // mov r1, #0x1
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206C768, true); goto L_206C768; // b 0x206c768
                L_206C75C: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206C740, 2, true);
                uint temp_0567 = ctx.R4; ctx.Z = temp_0567 == 0; if (!ctx.Z) // cmp r4, #0x0
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x206C772, true); goto L_206C772; // bne 0x206c772
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206C760, 3, true); ctx.R0 = Loads.Word((uint)((ctx.R5) + (uint)4)); // ldr r0, [r5, #4]
                uint temp_0568 = ctx.R0; ctx.Z = temp_0568 == 0; if (ctx.Z) // cmp r0, #0x0
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x206C772, true); goto L_206C772; // beq 0x206c772
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206C760, 1, true); ctx.R1 = 0u; // mov r1, #0x0
                L_206C768: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206C760, 5, true);
                Memory.Write32((uint)((ctx.R5) + (uint)4), (uint)(ctx.R1)); // str r1, [r5, #4]
                uint op1_0569 = ctx.R5; uint op2_0569 = 0u; uint res32_0569 = op1_0569 + op2_0569; ctx.N = (int)res32_0569 < 0; ctx.Z = res32_0569 == 0; ctx.C = res32_0569 < op1_0569; ctx.V = (int)((op1_0569 ^ res32_0569) & (op2_0569 ^ res32_0569)) < 0; ctx.R0 = (uint)(res32_0569); // add r0, r5, #0x0
                ctx.R2 = Loads.Word((uint)ctx.R0); // ldr r2, [r0]
                ctx.R2 = Loads.Word((uint)((ctx.R2) + (uint)24)); // ldr r2, [r2, #0x18]
                // Virtual call at vtable offset 0x18 with R0 = R5, made only when the stored flag
                // changed.
                uint dbgVal_0569 = ctx.R2; ctx.R14 = 0x206C773u; // blx r2
                Scheduler.Cycles += CPUTiming.JumpCycles(dbgVal_0569, ((dbgVal_0569 & 1) != 0));
                ctx.R14 = 0x206C773u;
                Recomp.LookupFunc(dbgVal_0569)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206C772u)) { return; }
                L_206C772: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206C760, 7, true) + CPUTiming.FetchCycles(0x206C780, 11, true);
                // Copies three words from the object at R5+8 into R5+0x18, R5+0x1C and R5+0x20,
                // each shifted left 12 (times 4096). Source 0x18 goes to 0x18, 0x1C to 0x1C, and
                // 0x14 is negated into 0x20. Example: 5 becomes 0x5000, and 3 at 0x14 becomes
                // 0xFFFFD000.
                ctx.R1 = Loads.Word((uint)((ctx.R5) + (uint)8)); // ldr r1, [r5, #8]
                ctx.R2 = (uint)ctx.R5; // mov r2, r5
                ctx.R0 = Loads.Word((uint)((ctx.R1) + (uint)24)); // ldr r0, [r1, #0x18]
                ctx.R7 = (uint)ctx.R13; // mov r7, sp
                ctx.R0 = ctx.R0 << 12; // lsl r0, r0, #0xc
                Memory.Write32((uint)((ctx.R5) + (uint)24), (uint)(ctx.R0)); // str r0, [r5, #0x18]
                ctx.R0 = Loads.Word((uint)((ctx.R1) + (uint)28)); // ldr r0, [r1, #0x1c]
                ctx.R2 = ctx.R2 + 24u; // add r2, #0x18
                ctx.R0 = ctx.R0 << 12; // lsl r0, r0, #0xc
                Memory.Write32((uint)((ctx.R5) + (uint)28), (uint)(ctx.R0)); // str r0, [r5, #0x1c]
                ctx.R0 = Loads.Word((uint)((ctx.R1) + (uint)20)); // ldr r0, [r1, #0x14]
                ctx.R1 = (uint)ctx.R6; // mov r1, r6
                ctx.R0 = 0 - (uint)ctx.R0; // neg r0, r0
                ctx.R0 = ctx.R0 << 12; // lsl r0, r0, #0xc
                Memory.Write32((uint)((ctx.R5) + (uint)32), (uint)(ctx.R0)); // str r0, [r5, #0x20]
                // FUN_0202CBC0 gets R0 = SP buffer, R1 = R6 (the entry R2) and R2 = R5+0x18, the
                // three values just written.
                uint op1_056B = ctx.R7; uint op2_056B = 0u; uint res32_056B = op1_056B + op2_056B; ctx.N = (int)res32_056B < 0; ctx.Z = res32_056B == 0; ctx.C = res32_056B < op1_056B; ctx.V = (int)((op1_056B ^ res32_056B) & (op2_056B ^ res32_056B)) < 0; ctx.R0 = (uint)(res32_056B); // add r0, r7, #0x0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202CBC0, true); ctx.R14 = 0x206C797u; // bl 0x202cbc0
                Recomp.PushActiveCall(0x206C796u);
                Funcs.FUN_0202CBC0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206C796u)) { return; }
                L_206C796: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206C780, 5, true);
                // FUN_02029164 gets R0 = R5+12 and R1 = the same SP buffer, after FUN_0202CBC0 has
                // run on it.
                ctx.R0 = (uint)ctx.R5; // mov r0, r5
                ctx.R0 = ctx.R0 + 12u; // add r0, #0xc
                uint op1_056C = ctx.R7; uint op2_056C = 0u; uint res32_056C = op1_056C + op2_056C; ctx.N = (int)res32_056C < 0; ctx.Z = res32_056C == 0; ctx.C = res32_056C < op1_056C; ctx.V = (int)((op1_056C ^ res32_056C) & (op2_056C ^ res32_056C)) < 0; ctx.R1 = (uint)(res32_056C); // add r1, r7, #0x0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2029164, false); ctx.R14 = 0x206C7A1u; // bl 0x2029164
                Recomp.PushActiveCall(0x206C7A0u);
                Funcs.FUN_02029164(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206C7A0u)) { return; }
                L_206C7A0: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206C7A0, 4, true);
                // Virtual call at vtable offset 0x14 with R0 = R5, made on every path.
                uint op1_056D = ctx.R5; uint op2_056D = 0u; uint res32_056D = op1_056D + op2_056D; ctx.N = (int)res32_056D < 0; ctx.Z = res32_056D == 0; ctx.C = res32_056D < op1_056D; ctx.V = (int)((op1_056D ^ res32_056D) & (op2_056D ^ res32_056D)) < 0; ctx.R0 = (uint)(res32_056D); // add r0, r5, #0x0
                ctx.R1 = Loads.Word((uint)ctx.R0); // ldr r1, [r0]
                ctx.R1 = Loads.Word((uint)((ctx.R1) + (uint)20)); // ldr r1, [r1, #0x14]
                uint dbgVal_056D = ctx.R1; ctx.R14 = 0x206C7A9u; // blx r1
                Scheduler.Cycles += CPUTiming.JumpCycles(dbgVal_056D, ((dbgVal_056D & 1) != 0));
                ctx.R14 = 0x206C7A9u;
                Recomp.LookupFunc(dbgVal_056D)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206C7A8u)) { return; }
                L_206C7A8: ;
                uint dbgVal_0570;
                do
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x206C7A0, 2, true);
                    // R0 = R4, the flag as R4 holds it after the calls; the pop then restores the
                    // caller's R4.
                    uint op1_056E = ctx.R4; uint op2_056E = 0u; uint res32_056E = op1_056E + op2_056E; ctx.N = (int)res32_056E < 0; ctx.Z = res32_056E == 0; ctx.C = res32_056E < op1_056E; ctx.V = (int)((op1_056E ^ res32_056E) & (op2_056E ^ res32_056E)) < 0; ctx.R0 = (uint)(res32_056E); // add r0, r4, #0x0
                    uint addr_056F = ctx.R13;
                    uint addr2_056F = (uint)addr_056F;
                    ctx.R1 = Memory.Read32(addr2_056F);
                    ctx.R2 = Memory.Read32(addr2_056F + 4);
                    ctx.R3 = Memory.Read32(addr2_056F + 8);
                    ctx.R4 = Memory.Read32(addr2_056F + 12);
                    ctx.R5 = Memory.Read32(addr2_056F + 16);
                    ctx.R6 = Memory.Read32(addr2_056F + 20);
                    ctx.R7 = Memory.Read32(addr2_056F + 24);
                    uint newLR_056F = Memory.Read32(addr2_056F + 28);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2_056F, 8, false);
                    ctx.R13 = addr_056F + 32;
                    dbgVal_0570 = newLR_056F; Scheduler.Cycles += CPUTiming.JumpCycles(dbgVal_0570, ((dbgVal_0570 & 1) != 0)); // pop {r1-r7, pc}
                    // Same exit rule as FUN_0206C6D4: a normal return, a jump to a label inside
                    // the routine, a jump error for other inside addresses, or an indirect tail
                    // jump.
                    if ((newLR_056F & ~(uint)1) == returnAddr_0560) goto L_206C7AC;
                    uint mask_0570 = (uint)(newLR_056F & ~(uint)1);
                    if (mask_0570 == 0x206c74cu) goto L_206C74C;
                    if (mask_0570 == 0x206c74eu) goto L_206C74E;
                    if (mask_0570 == 0x206c75cu) goto L_206C75C;
                    if (mask_0570 == 0x206c768u) goto L_206C768;
                    if (mask_0570 == 0x206c772u) goto L_206C772;
                    if (mask_0570 == 0x206c7a8u) goto L_206C7A8;
                    if ((newLR_056F & ~(uint)1) >= 0x206c736u & (newLR_056F & ~(uint)1) < 0x206c7acu) throw Recomp.JumpError("FUN_0206C734", 0x206C7AAu, dbgVal_0570);
                    uint dbgVal_0571 = ctx.R14;
                    Recomp.IndirectJump(ctx, newLR_056F);
                    Recomp.TailJump(ctx, dbgVal_0571, returnAddr_0560);
                } while(false);
                L_206C7AC: ;
                // Sets the CPSR Thumb bit from bit 0 of the popped address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (dbgVal_0570 & 1) << 5, 0xFF);
            }
        }
    }
}
