/*
 * Runs a translated ARM7 routine that takes a record pointer in R0, reads and updates fields of a
 * base area reached through a pointer held at a fixed memory word, and makes a long chain of
 * helper calls whose results decide which later steps run. State passes between steps through the
 * RecompContext registers, a 76-byte stack frame placed below nine saved registers, and halfword
 * stores to addresses loaded from fixed words. Every call is wrapped so that during an unwind the
 * method returns early unless TryResumeAt accepts that call's return address. A later entry with a
 * pending resume then jumps straight to the label after that call through the table at the top.
 * The epilogue restores the saved registers and then returns, jumps to a label inside this method,
 * or passes the popped address to the indirect-jump helpers.
 */
namespace RecompiledFuncs.ARM7
{
    using LibRecomp;
    using LibRecomp.ARM7;
    using NTRModern.ARM7;
    using static LibRecomp.ARM7.Recomp;
    using static LibRecomp.Shifter;

    public static partial class Funcs
    {
        #region Functions
        public static partial class Original
        {
            /// <summary>
            /// R0 on entry is copied to R10 and used for the whole body as the base of a record
            /// whose fields at offsets 2 to 56 are read and written. R13 must point to writable
            /// memory with at least 112 bytes below it: 36 for the saved registers and 76 for the
            /// locals.
            /// </summary>
            public static void FUN_027F32CC(RecompContext ctx)
            {
                // Reports entry with this method's own address in decimal; 41890508 is 0x027F32CC.
                // Every decimal call-site address below is likewise the hex resume key of the
                // label that follows that call.
                NoteEntry(41890508);
                // Caller's return address with bit 0 cleared. The epilogue compares the popped R14
                // against it the same way, so a popped 0x02001235 matches a caller value of
                // 0x02001234.
                uint retAddress = ctx.R14 & 0xFFFFFFFE;
                // Resume path: each key is the return address of one call below. A match jumps
                // straight to the label after that call and uses the registers and stack as they
                // currently stand in ctx and memory. If no key matches, control falls through and
                // the method runs from its start.
                if (LibRecomp.ARM7.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F330C))
                        goto resume_0;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F332C))
                        goto resume_1;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F3348))
                        goto resume_2;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F3394))
                        goto resume_3;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F33B4))
                        goto resume_4;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F33C0))
                        goto resume_5;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F33D0))
                        goto resume_6;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F3404))
                        goto resume_7;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F3408))
                        goto resume_8;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F3420))
                        goto resume_9;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F3484))
                        goto resume_10;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F3490))
                        goto resume_11;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F34B0))
                        goto resume_12;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F34BC))
                        goto resume_13;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F34D4))
                        goto resume_14;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F34E0))
                        goto resume_15;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F34F0))
                        goto resume_16;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F3500))
                        goto resume_17;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F350C))
                        goto resume_18;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F3514))
                        goto resume_19;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F3520))
                        goto resume_20;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F3524))
                        goto resume_21;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F3530))
                        goto resume_22;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F353C))
                        goto resume_23;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F356C))
                        goto resume_24;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F357C))
                        goto resume_25;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F3590))
                        goto resume_26;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F35A8))
                        goto resume_27;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F35BC))
                        goto resume_28;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F35C8))
                        goto resume_29;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F35DC))
                        goto resume_30;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F35E8))
                        goto resume_31;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F35F8))
                        goto resume_32;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F3610))
                        goto resume_33;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F364C))
                        goto resume_34;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F3658))
                        goto resume_35;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F3664))
                        goto resume_36;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F3668))
                        goto resume_37;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F3674))
                        goto resume_38;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F36A0))
                        goto resume_39;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F3718))
                        goto resume_40;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F375C))
                        goto resume_41;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F377C))
                        goto resume_42;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F3788))
                        goto resume_43;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F37B8))
                        goto resume_44;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F37E4))
                        goto resume_45;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F3808))
                        goto resume_46;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F3818))
                        goto resume_47;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F3824))
                        goto resume_48;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F3838))
                        goto resume_49;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F3868))
                        goto resume_50;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F3888))
                        goto resume_51;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F38AC))
                        goto resume_52;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F38C4))
                        goto resume_53;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F38DC))
                        goto resume_54;
                }
                // Charges the block's base cost, then lets due scheduler events run before any
                // state is changed if the cycle count has reached the next event.
                Scheduler.Cycles += 98;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 41890508);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 41890508);
                // Prologue: stores R4-R11 and R14 (nine words, 36 bytes) just below the entry SP
                // in ascending register order, the same layout the epilogue reads back.
                uint entrySp = ctx.R13;
                uint saveBase = entrySp - 36;
                Memory.Write32(saveBase, ctx.R4);
                Memory.Write32(saveBase + 4, ctx.R5);
                Memory.Write32(saveBase + 8, ctx.R6);
                Memory.Write32(saveBase + 12, ctx.R7);
                Memory.Write32(saveBase + 16, ctx.R8);
                Memory.Write32(saveBase + 20, ctx.R9);
                Memory.Write32(saveBase + 24, ctx.R10);
                Memory.Write32(saveBase + 28, ctx.R11);
                Memory.Write32(saveBase + 32, ctx.R14);
                // Lowers the charge by the sequential-access saving that CPUTiming computes for
                // nine words at this base.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(saveBase, 9);
                ctx.R13 = entrySp - 36;
                // Reserves the 76-byte local frame below the saved registers. The locals used
                // below live at SP+0 to SP+75, and the record built at SP+32 fills the top 44
                // bytes.
                ctx.R13 = ctx.R13 - 76;
                // Loads a pointer stored at a fixed address, then the base it points to into R3.
                // Offsets from that base give R7 = base+836, R4 = base+1028, R8 = base+796 and R9
                // = base+380, which later steps use as field bases.
                ctx.R1 = Loads.Word(41892072);
                ctx.R10 = ctx.R0;
                ctx.R3 = Loads.Word(ctx.R1);
                ctx.R0 = ctx.R10 + 30;
                // Increments the 32-bit counter at base+1396 before the first call, so it advances
                // once on every run that starts from the top, whatever path follows.
                ctx.R2 = Loads.Word(ctx.R3 + 1396);
                ctx.R1 = ctx.R3 + 4;
                ctx.R2 = ctx.R2 + 1;
                Memory.Write32(ctx.R3 + 1396, ctx.R2);
                ctx.R7 = ctx.R3 + 836;
                ctx.R4 = ctx.R1 + 1024;
                ctx.R8 = ctx.R3 + 796;
                ctx.R9 = ctx.R3 + 380;
                // R6 stays zero for the rest of the method. Every store of R6 below writes 0, and
                // every R1 = R6 passes 0.
                ctx.R6 = 0;
                Scheduler.Cycles += 22;
                // Call pattern used at every call site: R14 and the active-call stack get the
                // address just after the call. If an unwind is in progress on return, the method
                // exits unless TryResumeAt accepts that address, in which case execution continues
                // at the next label. Here the callee sees R0 = record+30, R1 = base+4, R2 = the
                // new counter value and R3 = base.
                ctx.R14 = 41890572;
                LibRecomp.ARM7.Recomp.PushActiveCall(41890572);
                Funcs.FUN_027EC4D0(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41890572))
                    return;
                resume_0:
                Scheduler.Cycles += 38;
                // Keeps the full 32-bit result in R11 for later calls but stores only its low 16
                // bits at record+2. The compare uses the full value, so a result of 0x000100FF
                // stores 0x00FF yet does not equal 255.
                ctx.R11 = ctx.R0;
                ctx.R0 = ctx.R11 << 16;
                ctx.R0 = ctx.R0 >> 16;
                Memory.Write16(ctx.R10 + 2, (ushort)ctx.R0);
                // These flags mirror an ARM CMP: N and Z come from the difference, C is set when
                // no borrow occurs (unsigned lhs >= rhs), and V reflects signed overflow. Later
                // conditional steps read them from ctx, and the same pattern repeats throughout.
                uint lhs1 = ctx.R11;
                uint rhs1 = 255;
                uint diff1 = lhs1 - rhs1;
                ctx.N = (int)diff1 < 0;
                ctx.Z = diff1 == 0;
                ctx.C = lhs1 >= rhs1;
                ctx.V = (int)((lhs1 ^ rhs1) & (lhs1 ^ diff1)) < 0;
                // A result of exactly 255 skips all remaining work and goes straight to the
                // epilogue.
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto resume_54;
                }
                Scheduler.Cycles += 10;
                // Passes the first call's result, still in R0, together with the halfword at
                // record+18.
                ctx.R1 = Loads.Halfword(ctx.R10 + 18);
                Scheduler.Cycles += 22;
                ctx.R14 = 41890604;
                LibRecomp.ARM7.Recomp.PushActiveCall(41890604);
                Funcs.FUN_027EC848(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41890604))
                    return;
                resume_1:
                Scheduler.Cycles += 14;
                ctx.R5 = Loads.Halfword(ctx.R10 + 6);
                uint lhs2 = ctx.R5;
                uint rhs2 = 12;
                uint diff2 = lhs2 - rhs2;
                ctx.N = (int)diff2 < 0;
                ctx.Z = diff2 == 0;
                ctx.C = lhs2 >= rhs2;
                ctx.V = (int)((lhs2 ^ rhs2) & (lhs2 ^ diff2)) < 0;
                // Unsigned lower-or-same exit: a halfword at record+6 of 12 or less, including 0,
                // ends the method; 13 or more continues.
                if ((!ctx.C) || ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto resume_54;
                }
                Scheduler.Cycles += 16;
                // R0 = 0, R1 = SP+32 and R2 = 44. The value 44 equals the byte span from SP+32 to
                // the end of the 76-byte frame, the region the next steps fill in.
                ctx.R1 = ctx.R13 + 32;
                ctx.R0 = ctx.R6;
                ctx.R2 = 44;
                // Calls into FUN_037 targets add 4 cycles here, while calls into FUN_027 targets
                // and taken branches add 22. Keep this pattern when adding a call site.
                Scheduler.Cycles += 4;
                ctx.R14 = 41890632;
                LibRecomp.ARM7.Recomp.PushActiveCall(41890632);
                Funcs.FUN_037FE800(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41890632))
                    return;
                resume_2:
                Scheduler.Cycles += 166;
                // Fills the local record. SP+32 gets record+56, SP+40 gets the record+6 value
                // minus 12 (20 gives 8), SP+42 gets 2 and SP+44 gets 56. SP+36 and SP+38 copy the
                // halfwords at record+8 and record+54.
                ctx.R2 = ctx.R10 + 56;
                ctx.R1 = ctx.R5 - 12;
                ctx.R0 = 2;
                Memory.Write32(ctx.R13 + 32, ctx.R2);
                Memory.Write16(ctx.R13 + 40, (ushort)ctx.R1);
                Memory.Write16(ctx.R13 + 42, (ushort)ctx.R0);
                ctx.R0 = Loads.Halfword(ctx.R7 + 30);
                uint lhs3 = ctx.R0;
                uint rhs3 = 0;
                uint diff3 = lhs3 - rhs3;
                ctx.N = (int)diff3 < 0;
                ctx.Z = diff3 == 0;
                ctx.C = lhs3 >= rhs3;
                ctx.V = (int)((lhs3 ^ rhs3) & (lhs3 ^ diff3)) < 0;
                // These three blocks share one Z test, and no flags change between them, so they
                // run together or not at all. When the halfword at R7+30 is zero, SP+42 becomes 2
                // | 1 = 3; otherwise it stays 2. Repeated identical conditions elsewhere work the
                // same way.
                if (ctx.Z)
                {
                    Scheduler.Cycles += 2;
                    ctx.R0 = Loads.Halfword(ctx.R13 + 42);
                }
                if (ctx.Z)
                {
                    ctx.R0 = ctx.R0 | 1;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 14;
                    Memory.Write16(ctx.R13 + 42, (ushort)ctx.R0);
                }
                ctx.R0 = 56;
                Memory.Write16(ctx.R13 + 44, (ushort)ctx.R0);
                ctx.R1 = Loads.Halfword(ctx.R10 + 8);
                // Calls with R0 = SP+32. The fields read after this call at SP+42 to SP+72 lie
                // inside that 44-byte record, so they hold whatever the record contains once the
                // call returns.
                ctx.R0 = ctx.R13 + 32;
                Memory.Write16(ctx.R13 + 36, (ushort)ctx.R1);
                ctx.R1 = Loads.Halfword(ctx.R10 + 54);
                Memory.Write16(ctx.R13 + 38, (ushort)ctx.R1);
                Scheduler.Cycles += 22;
                ctx.R14 = 41890708;
                LibRecomp.ARM7.Recomp.PushActiveCall(41890708);
                Funcs.FUN_027F46B4(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41890708))
                    return;
                resume_3:
                Scheduler.Cycles += 14;
                // This block runs only when the word at SP+64 is nonzero and bit 15 of the
                // halfword at record+22 is set; otherwise it continues at resume_6. Only Z is
                // refreshed and tested here.
                ctx.R5 = Loads.Word(ctx.R13 + 64);
                uint lhs4 = ctx.R5;
                uint rhs4 = 0;
                uint diff4 = lhs4 - rhs4;
                ctx.Z = diff4 == 0;
                ctx.V = (int)((lhs4 ^ rhs4) & (lhs4 ^ diff4)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto resume_6;
                }
                Scheduler.Cycles += 14;
                ctx.R0 = Loads.Halfword(ctx.R10 + 22);
                uint test5 = ctx.R0 & 32768;
                ctx.N = (int)test5 < 0;
                ctx.Z = test5 == 0;
                ctx.C = false;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto resume_6;
                }
                Scheduler.Cycles += 8;
                // Calls FUN_027EB898 on R5+6 and then R5+7. R5 survives as an ARM callee-saved
                // register, but the first result is parked at SP+0 because R0 is overwritten by
                // the second call.
                ctx.R0 = ctx.R5 + 6;
                Scheduler.Cycles += 22;
                ctx.R14 = 41890740;
                LibRecomp.ARM7.Recomp.PushActiveCall(41890740);
                Funcs.FUN_027EB898(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41890740))
                    return;
                resume_4:
                Scheduler.Cycles += 26;
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = ctx.R5 + 7;
                Scheduler.Cycles += 22;
                ctx.R14 = 41890752;
                LibRecomp.ARM7.Recomp.PushActiveCall(41890752);
                Funcs.FUN_027EB898(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41890752))
                    return;
                resume_5:
                Scheduler.Cycles += 34;
                ctx.R1 = Loads.Word(ctx.R13);
                ctx.R2 = Loads.Word(41892076);
                // Joins the two results as first + (second << 8); results 0x34 and 0x12 give
                // 0x1234. The low 16 bits are stored at the address held in a fixed memory word.
                ctx.R0 = ctx.R1 + (ctx.R0 << 8);
                Memory.Write16(ctx.R2, (ushort)ctx.R0);
                resume_6:
                Scheduler.Cycles += 26;
                // R1 holds the halfword at base+1028 from here on and is compared with 33 again at
                // resume_8, so the path there leaves R1 untouched.
                ctx.R1 = Loads.Halfword(ctx.R4);
                uint diff6 = ctx.R1 - 19;
                ctx.Z = diff6 == 0;
                // Chained test: the flag check below is reached only if that halfword is 19 and
                // the halfword at offset 56 of the pointer stored at base+1052 equals 1. Either
                // mismatch leaves Z clear and jumps to resume_8.
                if (ctx.Z)
                {
                    Scheduler.Cycles += 2;
                    ctx.R0 = Loads.Word(ctx.R4 + 24);
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 2;
                    ctx.R0 = Loads.Halfword(ctx.R0 + 56);
                }
                uint diff7;
                if (ctx.Z)
                {
                    diff7 = ctx.R0 - 1;
                    ctx.Z = diff7 == 0;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto resume_8;
                }
                Scheduler.Cycles += 18;
                ctx.R0 = Loads.Halfword(ctx.R13 + 42);
                // Requires both bits 0 and 3 of SP+42. A value of 0x0B masks to 9 and continues,
                // while 0x08 masks to 8 and skips to resume_53.
                ctx.R0 = ctx.R0 & 9;
                uint lhs8 = ctx.R0;
                uint rhs8 = 9;
                uint diff8 = lhs8 - rhs8;
                ctx.N = (int)diff8 < 0;
                ctx.Z = diff8 == 0;
                ctx.C = lhs8 >= rhs8;
                ctx.V = (int)((lhs8 ^ rhs8) & (lhs8 ^ diff8)) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto resume_53;
                }
                Scheduler.Cycles += 12;
                // Passes the record in R0 and the local record at SP+32 in R1, then continues at
                // resume_53 once the call returns.
                ctx.R1 = ctx.R13 + 32;
                ctx.R0 = ctx.R10;
                Scheduler.Cycles += 22;
                ctx.R14 = 41890820;
                LibRecomp.ARM7.Recomp.PushActiveCall(41890820);
                Funcs.FUN_027F3C74(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41890820))
                    return;
                resume_7:
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 22;
                goto resume_53;
                resume_8:
                Scheduler.Cycles += 14;
                // If bit 3 of SP+42 is clear, control goes to resume_53. With it set, only a
                // base+1028 halfword of 33 continues here, and any other value jumps to resume_26.
                ctx.R0 = Loads.Halfword(ctx.R13 + 42);
                uint test9 = ctx.R0 & 8;
                ctx.Z = test9 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto resume_53;
                }
                Scheduler.Cycles += 8;
                uint lhs10 = ctx.R1;
                uint rhs10 = 33;
                uint diff10 = lhs10 - rhs10;
                ctx.N = (int)diff10 < 0;
                ctx.Z = diff10 == 0;
                ctx.C = lhs10 >= rhs10;
                ctx.V = (int)((lhs10 ^ rhs10) & (lhs10 ^ diff10)) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto resume_26;
                }
                // R0 still holds the unmasked SP+42 halfword and R1 holds 33 when this call is
                // made.
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 22;
                ctx.R14 = 41890848;
                LibRecomp.ARM7.Recomp.PushActiveCall(41890848);
                Funcs.FUN_027EB728(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41890848))
                    return;
                resume_9:
                Scheduler.Cycles += 34;
                ctx.R0 = Loads.Halfword(ctx.R13 + 42);
                // Unless bits 4 and 5 of SP+42 are both set, this stores 12 at base+1032 and 10 at
                // base+1034 and jumps to resume_24. For example, 0x10 masks to 16 and takes this
                // path, while 0x30 masks to 48 and continues.
                ctx.R0 = ctx.R0 & 48;
                uint lhs11 = ctx.R0;
                uint rhs11 = 48;
                uint diff11 = lhs11 - rhs11;
                ctx.N = (int)diff11 < 0;
                ctx.Z = diff11 == 0;
                ctx.C = lhs11 >= rhs11;
                ctx.V = (int)((lhs11 ^ rhs11) & (lhs11 ^ diff11)) < 0;
                if (!ctx.Z)
                {
                    ctx.R0 = 12;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 14;
                    Memory.Write16(ctx.R4 + 4, (ushort)ctx.R0);
                }
                if (!ctx.Z)
                {
                    ctx.R0 = 10;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 14;
                    Memory.Write16(ctx.R4 + 6, (ushort)ctx.R0);
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto resume_24;
                }
                Scheduler.Cycles += 30;
                // Unsigned higher test on the halfword at record+52: 1001 and above store 12 and 1
                // at base+1032 and base+1034 and jump to resume_24, while exactly 1000 falls
                // through.
                ctx.R0 = Loads.Halfword(ctx.R10 + 52);
                uint lhs12 = ctx.R0;
                uint rhs12 = 1000;
                uint diff12 = lhs12 - rhs12;
                ctx.N = (int)diff12 < 0;
                ctx.Z = diff12 == 0;
                ctx.C = lhs12 >= rhs12;
                ctx.V = (int)((lhs12 ^ rhs12) & (lhs12 ^ diff12)) < 0;
                if (ctx.C && (!ctx.Z))
                {
                    ctx.R0 = 12;
                }
                if (ctx.C && (!ctx.Z))
                {
                    Scheduler.Cycles += 14;
                    Memory.Write16(ctx.R4 + 4, (ushort)ctx.R0);
                }
                if (ctx.C && (!ctx.Z))
                {
                    ctx.R0 = 1;
                }
                if (ctx.C && (!ctx.Z))
                {
                    Scheduler.Cycles += 14;
                    Memory.Write16(ctx.R4 + 6, (ushort)ctx.R0);
                }
                if (ctx.C && (!ctx.Z))
                {
                    Scheduler.Cycles += 22;
                    goto resume_24;
                }
                Scheduler.Cycles += 36;
                // Clears base+1032. FUN_027EA4BC is then called with the halfword at SP+50 only
                // when bit 1 of SP+44 is set and bit 1 of SP+42 is clear; every other case reaches
                // resume_10 without a call.
                ctx.R1 = 0;
                Memory.Write16(ctx.R4 + 4, (ushort)ctx.R1);
                ctx.R0 = Loads.Halfword(ctx.R13 + 44);
                uint test13 = ctx.R0 & 2;
                ctx.N = (int)test13 < 0;
                ctx.Z = test13 == 0;
                uint test14;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                }
                else
                {
                    Scheduler.Cycles += 14;
                    ctx.R0 = Loads.Halfword(ctx.R13 + 42);
                    test14 = ctx.R0 & 2;
                    ctx.N = (int)test14 < 0;
                    ctx.Z = test14 == 0;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += 22;
                    }
                    else
                    {
                        Scheduler.Cycles += 10;
                        ctx.R0 = Loads.Halfword(ctx.R13 + 50);
                        Scheduler.Cycles += 22;
                        ctx.R14 = 41890948;
                        LibRecomp.ARM7.Recomp.PushActiveCall(41890948);
                        Funcs.FUN_027EA4BC(ctx);
                        LibRecomp.ARM7.Recomp.PopActiveCall();
                        if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41890948))
                            return;
                    }
                }
                resume_10:
                Scheduler.Cycles += 14;
                // Calls FUN_027EC950 with the first call's result kept in R11 and the halfword at
                // SP+54.
                ctx.R1 = Loads.Halfword(ctx.R13 + 54);
                ctx.R0 = ctx.R11;
                Scheduler.Cycles += 22;
                ctx.R14 = 41890960;
                LibRecomp.ARM7.Recomp.PushActiveCall(41890960);
                Funcs.FUN_027EC950(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41890960))
                    return;
                resume_11:
                Scheduler.Cycles += 14;
                // A halfword at R7+12 (base+848) other than 2 skips to resume_19. For 2, the word
                // at SP+72 chooses between the pointer path below and resume_17 when it is zero.
                ctx.R0 = Loads.Halfword(ctx.R7 + 12);
                uint lhs15 = ctx.R0;
                uint rhs15 = 2;
                uint diff15 = lhs15 - rhs15;
                ctx.N = (int)diff15 < 0;
                ctx.Z = diff15 == 0;
                ctx.C = lhs15 >= rhs15;
                ctx.V = (int)((lhs15 ^ rhs15) & (lhs15 ^ diff15)) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto resume_19;
                }
                Scheduler.Cycles += 14;
                ctx.R5 = Loads.Word(ctx.R13 + 72);
                uint lhs16 = ctx.R5;
                uint rhs16 = 0;
                uint diff16 = lhs16 - rhs16;
                ctx.N = (int)diff16 < 0;
                ctx.Z = diff16 == 0;
                ctx.C = lhs16 >= rhs16;
                ctx.V = (int)((lhs16 ^ rhs16) & (lhs16 ^ diff16)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto resume_17;
                }
                Scheduler.Cycles += 8;
                ctx.R0 = ctx.R5 + 6;
                Scheduler.Cycles += 22;
                ctx.R14 = 41890992;
                LibRecomp.ARM7.Recomp.PushActiveCall(41890992);
                Funcs.FUN_027EB898(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41890992))
                    return;
                resume_12:
                Scheduler.Cycles += 26;
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                ctx.R0 = ctx.R5 + 7;
                Scheduler.Cycles += 22;
                ctx.R14 = 41891004;
                LibRecomp.ARM7.Recomp.PushActiveCall(41891004);
                Funcs.FUN_027EB898(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41891004))
                    return;
                resume_13:
                Scheduler.Cycles += 26;
                ctx.R1 = Loads.Word(ctx.R13 + 4);
                // Combines the +6 and +7 results as low + (high << 8) and keeps only the low 16
                // bits by shifting up and back down, so 0x12345 becomes 0x2345. R1 = 1 is the
                // second argument.
                ctx.R0 = ctx.R1 + (ctx.R0 << 8);
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = ctx.R0 >> 16;
                ctx.R1 = 1;
                Scheduler.Cycles += 22;
                ctx.R14 = 41891028;
                LibRecomp.ARM7.Recomp.PushActiveCall(41891028);
                Funcs.FUN_027E9D08(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41891028))
                    return;
                resume_14:
                Scheduler.Cycles += 14;
                ctx.R0 = Loads.Word(ctx.R13 + 72);
                ctx.R0 = ctx.R0 + 8;
                Scheduler.Cycles += 22;
                ctx.R14 = 41891040;
                LibRecomp.ARM7.Recomp.PushActiveCall(41891040);
                Funcs.FUN_027EB898(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41891040))
                    return;
                resume_15:
                Scheduler.Cycles += 18;
                // R5 is reused to hold the +8 result, which is why the pointer is reloaded from
                // SP+72 for the +9 call.
                ctx.R5 = ctx.R0;
                ctx.R0 = Loads.Word(ctx.R13 + 72);
                ctx.R0 = ctx.R0 + 9;
                Scheduler.Cycles += 22;
                ctx.R14 = 41891056;
                LibRecomp.ARM7.Recomp.PushActiveCall(41891056);
                Funcs.FUN_027EB898(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41891056))
                    return;
                resume_16:
                Scheduler.Cycles += 32;
                // Writes the joined +8/+9 value to the halfword address held in the fixed word
                // 41892080, the same destination that resume_17 zeroes and resume_32 writes.
                ctx.R1 = ctx.R5 + (ctx.R0 << 8);
                ctx.R0 = Loads.Word(41892080);
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
                Scheduler.Cycles += 22;
                goto resume_19;
                resume_17:
                Scheduler.Cycles += 14;
                // Zero-pointer path: calls FUN_027E9D08 with a word read from a fixed address and
                // 1, then writes 0 to the destination the pointer path would fill.
                ctx.R0 = Loads.Word(41892084);
                ctx.R1 = 1;
                Scheduler.Cycles += 22;
                ctx.R14 = 41891084;
                LibRecomp.ARM7.Recomp.PushActiveCall(41891084);
                Funcs.FUN_027E9D08(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41891084))
                    return;
                resume_18:
                Scheduler.Cycles += 24;
                ctx.R0 = Loads.Word(41892080);
                Memory.Write16(ctx.R0, (ushort)ctx.R6);
                resume_19:
                Scheduler.Cycles += 14;
                // All R7+12 cases join here. The result of the call on the SP+68 pointer plus 3 is
                // still in R0 when FUN_027EA2EC is called, so it becomes that call's first
                // argument.
                ctx.R0 = Loads.Word(ctx.R13 + 68);
                ctx.R0 = ctx.R0 + 3;
                Scheduler.Cycles += 22;
                ctx.R14 = 41891104;
                LibRecomp.ARM7.Recomp.PushActiveCall(41891104);
                Funcs.FUN_027EB898(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41891104))
                    return;
                resume_20:
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 22;
                ctx.R14 = 41891108;
                LibRecomp.ARM7.Recomp.PushActiveCall(41891108);
                Funcs.FUN_027EA2EC(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41891108))
                    return;
                resume_21:
                Scheduler.Cycles += 14;
                ctx.R0 = Loads.Word(ctx.R13 + 68);
                // The result for pointer+2 is stored at R7+118. Later, resume_45 compares a new
                // result with this field and rewrites it only when the two differ.
                ctx.R0 = ctx.R0 + 2;
                Scheduler.Cycles += 22;
                ctx.R14 = 41891120;
                LibRecomp.ARM7.Recomp.PushActiveCall(41891120);
                Funcs.FUN_027EB898(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41891120))
                    return;
                resume_22:
                Scheduler.Cycles += 28;
                Memory.Write16(ctx.R7 + 118, (ushort)ctx.R0);
                ctx.R0 = Loads.Halfword(ctx.R10 + 52);
                Scheduler.Cycles += 22;
                ctx.R14 = 41891132;
                LibRecomp.ARM7.Recomp.PushActiveCall(41891132);
                Funcs.FUN_027EA294(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41891132))
                    return;
                resume_23:
                Scheduler.Cycles += 96;
                // Sets halfwords R7+18 and R7+26 to 1; R7+26 is tested for nonzero before the
                // 64-bit adjustment further down. When R7+12 is 2, this also stores 3 at the
                // address in a fixed word. In every case it then sets bit 0 of the halfword at
                // another fixed word's address by reading, ORing and writing it back.
                ctx.R0 = 1;
                Memory.Write16(ctx.R7 + 18, (ushort)ctx.R0);
                Memory.Write16(ctx.R7 + 26, (ushort)ctx.R0);
                ctx.R0 = Loads.Halfword(ctx.R7 + 12);
                uint lhs17 = ctx.R0;
                uint rhs17 = 2;
                uint diff17 = lhs17 - rhs17;
                ctx.N = (int)diff17 < 0;
                ctx.Z = diff17 == 0;
                ctx.C = lhs17 >= rhs17;
                ctx.V = (int)((lhs17 ^ rhs17) & (lhs17 ^ diff17)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 2;
                    ctx.R0 = Loads.Word(41892088);
                }
                if (ctx.Z)
                {
                    ctx.R1 = 3;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 14;
                    Memory.Write16(ctx.R0, (ushort)ctx.R1);
                }
                ctx.R1 = Loads.Word(41892092);
                ctx.R0 = Loads.Halfword(ctx.R1);
                ctx.R0 = ctx.R0 | 1;
                Memory.Write16(ctx.R1, (ushort)ctx.R0);
                resume_24:
                Scheduler.Cycles += 18;
                // resume_24 is reached from both early-store paths and from the flow above. It
                // calls FUN_027EAC68 with R0 = the word at base+1056 plus 8 and R1 = record+30,
                // the same record address the first call received.
                ctx.R0 = Loads.Word(ctx.R4 + 28);
                ctx.R1 = ctx.R10 + 30;
                ctx.R0 = ctx.R0 + 8;
                Scheduler.Cycles += 22;
                ctx.R14 = 41891196;
                LibRecomp.ARM7.Recomp.PushActiveCall(41891196);
                Funcs.FUN_027EAC68(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41891196))
                    return;
                resume_25:
                Scheduler.Cycles += 34;
                // Stores 37 in the base+1028 halfword that was compared with 19 and 33 above, then
                // calls FUN_037F84F4 with R0 = 2 and R1 = 1.
                ctx.R2 = 37;
                ctx.R0 = 2;
                ctx.R1 = 1;
                Memory.Write16(ctx.R4, (ushort)ctx.R2);
                Scheduler.Cycles += 4;
                ctx.R14 = 41891216;
                LibRecomp.ARM7.Recomp.PushActiveCall(41891216);
                Funcs.FUN_037F84F4(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41891216))
                    return;
                resume_26:
                Scheduler.Cycles += 14;
                // Three-way dispatch on the R7+12 halfword: 2 continues to resume_27, 3 goes to
                // resume_37, and anything else goes to resume_52.
                ctx.R0 = Loads.Halfword(ctx.R7 + 12);
                uint diff18 = ctx.R0 - 2;
                ctx.Z = diff18 == 0;
                uint lhs19, rhs19, diff19;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                }
                else
                {
                    Scheduler.Cycles += 8;
                    lhs19 = ctx.R0;
                    rhs19 = 3;
                    diff19 = lhs19 - rhs19;
                    ctx.N = (int)diff19 < 0;
                    ctx.Z = diff19 == 0;
                    ctx.C = lhs19 >= rhs19;
                    ctx.V = (int)((lhs19 ^ rhs19) & (lhs19 ^ diff19)) < 0;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += 22;
                        goto resume_37;
                    }
                    Scheduler.Cycles += 4;
                    Scheduler.Cycles += 22;
                    goto resume_52;
                }
                resume_27:
                Scheduler.Cycles += 14;
                // From here R4 holds the SP+72 pointer and later values, so the base+1028 pointer
                // is no longer in a register. A zero pointer skips to resume_37.
                ctx.R4 = Loads.Word(ctx.R13 + 72);
                uint lhs20 = ctx.R4;
                uint rhs20 = 0;
                uint diff20 = lhs20 - rhs20;
                ctx.N = (int)diff20 < 0;
                ctx.Z = diff20 == 0;
                ctx.C = lhs20 >= rhs20;
                ctx.V = (int)((lhs20 ^ rhs20) & (lhs20 ^ diff20)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto resume_37;
                }
                Scheduler.Cycles += 8;
                ctx.R0 = ctx.R4 + 6;
                Scheduler.Cycles += 22;
                ctx.R14 = 41891260;
                LibRecomp.ARM7.Recomp.PushActiveCall(41891260);
                Funcs.FUN_027EB898(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41891260))
                    return;
                resume_28:
                Scheduler.Cycles += 12;
                ctx.R5 = ctx.R0;
                ctx.R0 = ctx.R4 + 7;
                Scheduler.Cycles += 22;
                ctx.R14 = 41891272;
                LibRecomp.ARM7.Recomp.PushActiveCall(41891272);
                Funcs.FUN_027EB898(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41891272))
                    return;
                resume_29:
                Scheduler.Cycles += 20;
                // Uses the same +6/+7 join and 16-bit truncation as the earlier block, but the
                // second argument comes from R6, so 0 is passed instead of 1.
                ctx.R0 = ctx.R5 + (ctx.R0 << 8);
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = ctx.R0 >> 16;
                ctx.R1 = ctx.R6;
                Scheduler.Cycles += 22;
                ctx.R14 = 41891292;
                LibRecomp.ARM7.Recomp.PushActiveCall(41891292);
                Funcs.FUN_027E9D08(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41891292))
                    return;
                resume_30:
                Scheduler.Cycles += 14;
                ctx.R0 = Loads.Word(ctx.R13 + 72);
                ctx.R0 = ctx.R0 + 8;
                Scheduler.Cycles += 22;
                ctx.R14 = 41891304;
                LibRecomp.ARM7.Recomp.PushActiveCall(41891304);
                Funcs.FUN_027EB898(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41891304))
                    return;
                resume_31:
                Scheduler.Cycles += 18;
                ctx.R4 = ctx.R0;
                ctx.R0 = Loads.Word(ctx.R13 + 72);
                ctx.R0 = ctx.R0 + 9;
                Scheduler.Cycles += 22;
                ctx.R14 = 41891320;
                LibRecomp.ARM7.Recomp.PushActiveCall(41891320);
                Funcs.FUN_027EB898(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41891320))
                    return;
                resume_32:
                Scheduler.Cycles += 42;
                // Writes the joined +8/+9 value to the same fixed destination, then calls on
                // pointer+1.
                ctx.R1 = ctx.R4 + (ctx.R0 << 8);
                ctx.R0 = Loads.Word(41892080);
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
                ctx.R0 = Loads.Word(ctx.R13 + 72);
                ctx.R0 = ctx.R0 + 1;
                Scheduler.Cycles += 22;
                ctx.R14 = 41891344;
                LibRecomp.ARM7.Recomp.PushActiveCall(41891344);
                Funcs.FUN_027EB898(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41891344))
                    return;
                resume_33:
                Scheduler.Cycles += 50;
                // Stores the pointer+1 result minus 8 at R7+160, replaced by 0 when the reloaded
                // halfword exceeds 128. A result of 140 gives 132 and becomes 0; a result of 5
                // wraps to 0xFFFD and also becomes 0; a result of 8 gives 0 directly. A zero value
                // then skips to resume_37.
                ctx.R0 = ctx.R0 - 8;
                Memory.Write16(ctx.R7 + 160, (ushort)ctx.R0);
                ctx.R0 = Loads.Halfword(ctx.R7 + 160);
                uint lhs21 = ctx.R0;
                uint rhs21 = 128;
                uint diff21 = lhs21 - rhs21;
                ctx.Z = diff21 == 0;
                ctx.C = lhs21 >= rhs21;
                if (ctx.C && (!ctx.Z))
                {
                    Scheduler.Cycles += 14;
                    Memory.Write16(ctx.R7 + 160, (ushort)ctx.R6);
                }
                ctx.R2 = Loads.Halfword(ctx.R7 + 160);
                uint lhs22 = ctx.R2;
                uint rhs22 = 0;
                uint diff22 = lhs22 - rhs22;
                ctx.N = (int)diff22 < 0;
                ctx.Z = diff22 == 0;
                ctx.C = lhs22 >= rhs22;
                ctx.V = (int)((lhs22 ^ rhs22) & (lhs22 ^ diff22)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto resume_37;
                }
                Scheduler.Cycles += 20;
                // Bit 0 of the SP+72 pointer picks the variant. Odd pointers call FUN_037FE7E4
                // with R0 = pointer+9, R1 = the word at R7+156 and R2 = the value+2, then set
                // R7+162 to 1. Even pointers use pointer+10 and the value+1, then set R7+162 to 0.
                ctx.R0 = Loads.Word(ctx.R13 + 72);
                ctx.R1 = Loads.Word(ctx.R7 + 156);
                uint test23 = ctx.R0 & 1;
                ctx.N = (int)test23 < 0;
                ctx.Z = test23 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto resume_35;
                }
                Scheduler.Cycles += 12;
                ctx.R0 = ctx.R0 + 9;
                ctx.R2 = ctx.R2 + 2;
                Scheduler.Cycles += 4;
                ctx.R14 = 41891404;
                LibRecomp.ARM7.Recomp.PushActiveCall(41891404);
                Funcs.FUN_037FE7E4(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41891404))
                    return;
                resume_34:
                Scheduler.Cycles += 26;
                ctx.R0 = 1;
                Memory.Write16(ctx.R7 + 162, (ushort)ctx.R0);
                Scheduler.Cycles += 22;
                goto resume_37;
                resume_35:
                Scheduler.Cycles += 12;
                ctx.R0 = ctx.R0 + 10;
                ctx.R2 = ctx.R2 + 1;
                Scheduler.Cycles += 4;
                ctx.R14 = 41891428;
                LibRecomp.ARM7.Recomp.PushActiveCall(41891428);
                Funcs.FUN_037FE7E4(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41891428))
                    return;
                resume_36:
                Scheduler.Cycles += 18;
                Memory.Write16(ctx.R7 + 162, (ushort)ctx.R6);
                resume_37:
                Scheduler.Cycles += 26;
                // Clears R7+128 and calls FUN_027EC9B0 with the first call's result from R11.
                // Paths that jump to resume_52 skip this and the timing steps after it.
                ctx.R0 = ctx.R11;
                Memory.Write16(ctx.R7 + 128, (ushort)ctx.R6);
                Scheduler.Cycles += 22;
                ctx.R14 = 41891444;
                LibRecomp.ARM7.Recomp.PushActiveCall(41891444);
                Funcs.FUN_027EC9B0(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41891444))
                    return;
                resume_38:
                Scheduler.Cycles += 66;
                // Copies the two words at record+44 to SP+24 and SP+28 as a 64-bit low/high pair.
                // R11 points at that copy until the product is written out.
                ctx.R0 = ctx.R10 + 44;
                ctx.R11 = ctx.R13 + 24;
                uint sourceAddr = ctx.R0;
                ctx.R2 = Memory.Read32(sourceAddr);
                ctx.R3 = Memory.Read32(sourceAddr + 4);
                // Each two-word transfer lowers the charge by CPUTiming's sequential saving for
                // its own address.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sourceAddr, 2);
                uint destAddr = ctx.R11;
                Memory.Write32(destAddr, ctx.R2);
                Memory.Write32(destAddr + 4, ctx.R3);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(destAddr, 2);
                ctx.R0 = Loads.Halfword(ctx.R7 + 110);
                ctx.R1 = Loads.Word(ctx.R13 + 28);
                // R5 = the halfword at R7+110 shifted left by 10, so 3 becomes 3072. The call gets
                // the 64-bit copy in R0 (low) and R1 (high), R5 in R2 and 0 in R3. Its R0/R1 on
                // return are then used as a 64-bit low/high pair.
                ctx.R5 = ctx.R0 << 10;
                ctx.R0 = Loads.Word(ctx.R13 + 24);
                ctx.R2 = ctx.R5;
                ctx.R3 = 0;
                Scheduler.Cycles += 4;
                ctx.R14 = 41891488;
                LibRecomp.ARM7.Recomp.PushActiveCall(41891488);
                Funcs.FUN_037FB4E4(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41891488))
                    return;
                resume_39:
                Scheduler.Cycles += 172;
                // Adds 1 to the 64-bit value, carrying from the low word into the high word, so
                // 0xFFFFFFFF:0 becomes 0:1.
                uint addend = ctx.R0;
                uint increment = 1;
                uint sum = addend + increment;
                ctx.C = sum < addend;
                ctx.R3 = sum;
                ctx.R2 = ctx.R1 + ctx.R6 + (uint)(ctx.C != false ? 1 : 0);
                // Multiplies the 64-bit value by R5 and keeps 64 bits. The unsigned low product
                // gives the low word and an upper half, and high × R5 is added to that upper half.
                // For 6 and R5 = 3072, the result is 18432 with a high word of 0; bits beyond 64
                // are dropped.
                Scheduler.Cycles += 2 + CPUTiming.UnsignedMultiply(ctx.R5);
                ulong product = (ulong)ctx.R3 * (ulong)ctx.R5;
                ctx.R1 = (uint)product;
                ctx.R0 = (uint)(product >> 32);
                Scheduler.Cycles += 2 + CPUTiming.Multiply(ctx.R5);
                uint highWord = ctx.R2 * ctx.R5 + ctx.R0;
                ctx.R0 = highWord;
                // Stores the product back at SP+24 and SP+28, then copies its four halfwords,
                // highest first, to the four halfwords ending at a fixed word's address. Bit 0 of
                // the lowest halfword is forced on, and that halfword is written last.
                Memory.Write32(ctx.R13 + 28, ctx.R0);
                ctx.R0 = Loads.Halfword(ctx.R11 + 6);
                // R4 now holds an address loaded from a fixed word and keeps it through the
                // snapshot reads at resume_40.
                ctx.R4 = Loads.Word(41892096);
                Memory.Write32(ctx.R13 + 24, ctx.R1);
                Memory.Write16(ctx.R4, (ushort)ctx.R0);
                ctx.R0 = Loads.Halfword(ctx.R11 + 4);
                Memory.Write16(ctx.R4 - 2, (ushort)ctx.R0);
                ctx.R0 = Loads.Halfword(ctx.R11 + 2);
                Memory.Write16(ctx.R4 - 4, (ushort)ctx.R0);
                ctx.R0 = Loads.Halfword(ctx.R11);
                ctx.R0 = ctx.R0 | 1;
                Memory.Write16(ctx.R4 - 6, (ushort)ctx.R0);
                // The adjustment below runs only when R7+12 is 2 and R7+26 is nonzero; otherwise
                // control continues at resume_44.
                ctx.R0 = Loads.Halfword(ctx.R7 + 12);
                uint diff24 = ctx.R0 - 2;
                ctx.Z = diff24 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto resume_44;
                }
                Scheduler.Cycles += 14;
                ctx.R0 = Loads.Halfword(ctx.R7 + 26);
                uint value25 = ctx.R0;
                ctx.Z = value25 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto resume_44;
                }
                Scheduler.Cycles += 64;
                // Subtracts R5 from the stored 64-bit product with a borrow from the low word into
                // the high word. Low 1000 and high 1 minus 3072 leave low 0xFFFFF7E8 and high 0.
                ctx.R0 = Loads.Word(ctx.R13 + 24);
                ctx.R1 = Loads.Word(ctx.R13 + 28);
                uint lhs26 = ctx.R0;
                uint rhs26 = ctx.R5;
                uint diff26 = lhs26 - rhs26;
                ctx.N = (int)diff26 < 0;
                ctx.Z = diff26 == 0;
                ctx.C = lhs26 >= rhs26;
                ctx.V = (int)((lhs26 ^ rhs26) & (lhs26 ^ diff26)) < 0;
                ctx.R2 = diff26;
                ctx.R0 = 0;
                ctx.R0 = ctx.R1 - ctx.R0 - (uint)(!ctx.C ? 1 : 0);
                Memory.Write32(ctx.R13 + 24, ctx.R2);
                Memory.Write32(ctx.R13 + 28, ctx.R0);
                Scheduler.Cycles += 4;
                ctx.R14 = 41891608;
                LibRecomp.ARM7.Recomp.PushActiveCall(41891608);
                Funcs.FUN_037FE584(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41891608))
                    return;
                resume_40:
                Scheduler.Cycles += 196;
                // Reads the four halfwords at R4+2 to R4+8 twice, interleaved. The first set goes
                // to SP+16..SP+22; the second, whose first read comes after all four of the first
                // set, goes to SP+8..SP+14. R11 and R5 are overwritten as scratch here.
                ctx.R3 = Loads.Halfword(ctx.R4 + 2);
                ctx.R2 = Loads.Halfword(ctx.R4 + 4);
                ctx.R1 = Loads.Halfword(ctx.R4 + 6);
                ctx.R11 = Loads.Halfword(ctx.R4 + 8);
                ctx.R5 = Loads.Halfword(ctx.R4 + 2);
                Memory.Write16(ctx.R13 + 16, (ushort)ctx.R3);
                ctx.R3 = Loads.Halfword(ctx.R4 + 4);
                Memory.Write16(ctx.R13 + 18, (ushort)ctx.R2);
                ctx.R2 = Loads.Halfword(ctx.R4 + 6);
                Memory.Write16(ctx.R13 + 20, (ushort)ctx.R1);
                ctx.R1 = Loads.Halfword(ctx.R4 + 8);
                Memory.Write16(ctx.R13 + 8, (ushort)ctx.R5);
                Memory.Write16(ctx.R13 + 22, (ushort)ctx.R11);
                Memory.Write16(ctx.R13 + 10, (ushort)ctx.R3);
                Memory.Write16(ctx.R13 + 12, (ushort)ctx.R2);
                Memory.Write16(ctx.R13 + 14, (ushort)ctx.R1);
                Scheduler.Cycles += 4;
                ctx.R14 = 41891676;
                LibRecomp.ARM7.Recomp.PushActiveCall(41891676);
                Funcs.FUN_037FE598(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41891676))
                    return;
                resume_41:
                Scheduler.Cycles += 20;
                // Picks a snapshot. If the first halfword of the earlier read is lower than that
                // of the later read, the earlier one (SP+16) is used; otherwise the later one
                // (SP+8). So 0x0010 then 0x0020 uses SP+16, while 0xFFF0 then 0x0005 uses SP+8. R1
                // and R2 get the chosen two words and R0 the low word at SP+24.
                ctx.R1 = Loads.Halfword(ctx.R13 + 16);
                ctx.R0 = Loads.Halfword(ctx.R13 + 8);
                uint lhs27 = ctx.R1;
                uint rhs27 = ctx.R0;
                ctx.C = lhs27 >= rhs27;
                if (ctx.C)
                {
                    Scheduler.Cycles += 22;
                }
                else
                {
                    Scheduler.Cycles += 22;
                    ctx.R1 = Loads.Word(ctx.R13 + 16);
                    ctx.R0 = Loads.Word(ctx.R13 + 24);
                    ctx.R2 = Loads.Word(ctx.R13 + 20);
                    Scheduler.Cycles += 22;
                    goto resume_43;
                }
                resume_42:
                Scheduler.Cycles += 18;
                ctx.R1 = Loads.Word(ctx.R13 + 8);
                ctx.R0 = Loads.Word(ctx.R13 + 24);
                ctx.R2 = Loads.Word(ctx.R13 + 12);
                resume_43:
                Scheduler.Cycles += 52;
                // Subtracts the 64-bit value at SP+24/SP+28 from the chosen snapshot with borrow,
                // then keeps bits 10 to 41 of the difference. A difference with high word 1 and
                // low word 0x400 gives 0x400001.
                uint lhs28 = ctx.R1;
                uint rhs28 = ctx.R0;
                uint diff28 = lhs28 - rhs28;
                ctx.C = lhs28 >= rhs28;
                ctx.R0 = diff28;
                ctx.R1 = Loads.Word(ctx.R13 + 28);
                ctx.R1 = ctx.R2 - ctx.R1 - (uint)(!ctx.C ? 1 : 0);
                // R2 is reloaded with the halfword at R8+32 (base+828) only after its snapshot
                // word has been used in the subtraction.
                ctx.R2 = Loads.Halfword(ctx.R8 + 32);
                ctx.R0 = ctx.R0 >> 10;
                ctx.R0 = ctx.R0 | ctx.R1 << 22;
                uint lhs29 = ctx.R0;
                uint rhs29 = ctx.R2;
                // Stores at a fixed word's address the gap up to that halfword, or 0 if there is
                // none. With a limit of 100, a value of 30 stores 70, while 120 or exactly 100
                // stores 0.
                ctx.C = lhs29 >= rhs29;
                if (!ctx.C)
                {
                    Scheduler.Cycles += 2;
                    ctx.R1 = Loads.Word(41892100);
                }
                if (!ctx.C)
                {
                    ctx.R0 = ctx.R2 - ctx.R0;
                }
                if (!ctx.C)
                {
                    Scheduler.Cycles += 14;
                    Memory.Write16(ctx.R1, (ushort)ctx.R0);
                }
                if (ctx.C)
                {
                    Scheduler.Cycles += 2;
                    ctx.R0 = Loads.Word(41892100);
                }
                if (ctx.C)
                {
                    Scheduler.Cycles += 14;
                    Memory.Write16(ctx.R0, (ushort)ctx.R6);
                }
                resume_44:
                Scheduler.Cycles += 14;
                // The final stage runs only when the R7+8 halfword is 64, the SP+68 pointer is
                // nonzero and the R7+14 halfword is 1. Any other case goes to resume_52.
                ctx.R0 = Loads.Halfword(ctx.R7 + 8);
                uint lhs30 = ctx.R0;
                uint rhs30 = 64;
                uint diff30 = lhs30 - rhs30;
                ctx.Z = diff30 == 0;
                ctx.V = (int)((lhs30 ^ rhs30) & (lhs30 ^ diff30)) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto resume_52;
                }
                Scheduler.Cycles += 14;
                ctx.R1 = Loads.Word(ctx.R13 + 68);
                uint lhs31 = ctx.R1;
                uint rhs31 = 0;
                uint diff31 = lhs31 - rhs31;
                ctx.Z = diff31 == 0;
                ctx.V = (int)((lhs31 ^ rhs31) & (lhs31 ^ diff31)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto resume_52;
                }
                Scheduler.Cycles += 14;
                ctx.R0 = Loads.Halfword(ctx.R7 + 14);
                uint lhs32 = ctx.R0;
                uint rhs32 = 1;
                uint diff32 = lhs32 - rhs32;
                ctx.N = (int)diff32 < 0;
                ctx.Z = diff32 == 0;
                ctx.C = lhs32 >= rhs32;
                ctx.V = (int)((lhs32 ^ rhs32) & (lhs32 ^ diff32)) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto resume_52;
                }
                Scheduler.Cycles += 8;
                ctx.R0 = ctx.R1 + 2;
                Scheduler.Cycles += 22;
                ctx.R14 = 41891812;
                LibRecomp.ARM7.Recomp.PushActiveCall(41891812);
                Funcs.FUN_027EB898(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41891812))
                    return;
                resume_45:
                Scheduler.Cycles += 40;
                // Refreshes R7+118 only when the pointer+2 result differs, then clears R7+142.
                // Bits 0 and 1 of R7+142 are collected below and tested at resume_51.
                ctx.R1 = Loads.Halfword(ctx.R7 + 118);
                uint diff33 = ctx.R1 - ctx.R0;
                ctx.Z = diff33 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 14;
                    Memory.Write16(ctx.R7 + 118, (ushort)ctx.R0);
                }
                Memory.Write16(ctx.R7 + 142, (ushort)ctx.R6);
                uint lhs34 = ctx.R0;
                uint rhs34 = 0;
                uint diff34 = lhs34 - rhs34;
                ctx.N = (int)diff34 < 0;
                ctx.Z = diff34 == 0;
                ctx.C = lhs34 >= rhs34;
                ctx.V = (int)((lhs34 ^ rhs34) & (lhs34 ^ diff34)) < 0;
                // A zero pointer+2 result reads pointer+4 here and copies its bit 0 into R7+142. A
                // nonzero result skips that, and both paths then read pointer+4 again at
                // resume_47.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto resume_47;
                }
                Scheduler.Cycles += 14;
                ctx.R0 = Loads.Word(ctx.R13 + 68);
                ctx.R0 = ctx.R0 + 4;
                Scheduler.Cycles += 22;
                ctx.R14 = 41891848;
                LibRecomp.ARM7.Recomp.PushActiveCall(41891848);
                Funcs.FUN_027EB898(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41891848))
                    return;
                resume_46:
                Scheduler.Cycles += 16;
                uint test35 = ctx.R0 & 1;
                ctx.N = (int)test35 < 0;
                ctx.Z = test35 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 2;
                    ctx.R0 = Loads.Halfword(ctx.R7 + 142);
                }
                if (!ctx.Z)
                {
                    ctx.R0 = ctx.R0 | 1;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 14;
                    Memory.Write16(ctx.R7 + 142, (ushort)ctx.R0);
                }
                resume_47:
                Scheduler.Cycles += 14;
                ctx.R0 = Loads.Word(ctx.R13 + 68);
                ctx.R0 = ctx.R0 + 4;
                Scheduler.Cycles += 22;
                ctx.R14 = 41891876;
                LibRecomp.ARM7.Recomp.PushActiveCall(41891876);
                Funcs.FUN_027EB898(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41891876))
                    return;
                resume_48:
                Scheduler.Cycles += 22;
                ctx.R1 = Loads.Word(ctx.R13 + 68);
                // R5 = the pointer+4 result with bit 0 cleared, always an even value from 0 to
                // 254, and R4 = R5 × 8.
                ctx.R5 = ctx.R0 & 254;
                ctx.R0 = ctx.R1 + 1;
                ctx.R4 = ctx.R5 << 3;
                Scheduler.Cycles += 22;
                ctx.R14 = 41891896;
                LibRecomp.ARM7.Recomp.PushActiveCall(41891896);
                Funcs.FUN_027EB898(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41891896))
                    return;
                resume_49:
                Scheduler.Cycles += 22;
                ctx.R1 = Loads.Halfword(ctx.R7 + 106);
                // R0 = R5 + the pointer+1 result − 3. The index in the R7+106 halfword must lie
                // between R5 × 8 and R0 × 8 inclusive; otherwise control skips to resume_51. With
                // R5 = 2, a result of 5 and an index of 21, the window is 16 to 32, so the test
                // proceeds.
                ctx.R0 = ctx.R5 + ctx.R0;
                uint lhs36 = ctx.R1;
                uint rhs36 = ctx.R5 << 3;
                ctx.C = lhs36 >= rhs36;
                ctx.R0 = ctx.R0 - 3;
                if (!ctx.C)
                {
                    Scheduler.Cycles += 22;
                    goto resume_51;
                }
                Scheduler.Cycles += 8;
                uint lhs37 = ctx.R1;
                uint rhs37 = ctx.R0 << 3;
                uint diff37 = lhs37 - rhs37;
                ctx.N = (int)diff37 < 0;
                ctx.Z = diff37 == 0;
                ctx.C = lhs37 >= rhs37;
                ctx.V = (int)((lhs37 ^ rhs37) & (lhs37 ^ diff37)) < 0;
                if (ctx.C && (!ctx.Z))
                {
                    Scheduler.Cycles += 22;
                    goto resume_51;
                }
                Scheduler.Cycles += 22;
                // Turns the index into an offset from R5 × 8 and calls FUN_027EB898 on pointer + 5
                // + offset/8, then tests bit offset mod 8 of the result. For index 21 and R5 = 2
                // the offset is 5, so pointer+5 is read and bit 5 is tested.
                ctx.R0 = Loads.Word(ctx.R13 + 68);
                ctx.R4 = ctx.R1 - ctx.R4;
                ctx.R0 = ctx.R0 + 5;
                ctx.R0 = ctx.R0 + (ctx.R4 >> 3);
                Scheduler.Cycles += 22;
                ctx.R14 = 41891944;
                LibRecomp.ARM7.Recomp.PushActiveCall(41891944);
                Funcs.FUN_027EB898(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41891944))
                    return;
                resume_50:
                Scheduler.Cycles += 18;
                ctx.R2 = ctx.R4 & 7;
                ctx.R1 = 1;
                // Shift by a register amount: C is updated from the shifter, but only Z decides
                // the branch. A set bit sets bit 1 of R7+142 and calls FUN_027F1B78.
                uint test38 = ctx.R0 & LSL(ctx.R1, ctx.R2 & 0xFF);
                ctx.N = (int)test38 < 0;
                ctx.Z = test38 == 0;
                ctx.C = LSLCarry(ctx.R1, ctx.R2 & 0xFF, ctx.C);
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                }
                else
                {
                    Scheduler.Cycles += 32;
                    ctx.R0 = Loads.Halfword(ctx.R7 + 142);
                    ctx.R0 = ctx.R0 | 2;
                    Memory.Write16(ctx.R7 + 142, (ushort)ctx.R0);
                    Scheduler.Cycles += 22;
                    ctx.R14 = 41891976;
                    LibRecomp.ARM7.Recomp.PushActiveCall(41891976);
                    Funcs.FUN_027F1B78(ctx);
                    LibRecomp.ARM7.Recomp.PopActiveCall();
                    if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41891976))
                        return;
                }
                resume_51:
                Scheduler.Cycles += 30;
                // Calls FUN_027EA858 with 1 only when the halfwords at R9+32 (base+412), R9+44
                // (base+424) and R7+142 are all zero. Each load and compare runs only while the
                // previous value was zero, so the first nonzero value ends the chain.
                ctx.R0 = Loads.Halfword(ctx.R9 + 32);
                uint lhs39 = ctx.R0;
                uint rhs39 = 0;
                uint diff39 = lhs39 - rhs39;
                ctx.N = (int)diff39 < 0;
                ctx.Z = diff39 == 0;
                ctx.C = lhs39 >= rhs39;
                ctx.V = (int)((lhs39 ^ rhs39) & (lhs39 ^ diff39)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 2;
                    ctx.R0 = Loads.Halfword(ctx.R9 + 44);
                }
                uint lhs40;
                uint rhs40;
                uint diff40;
                if (ctx.Z)
                {
                    lhs40 = ctx.R0;
                    rhs40 = 0;
                    diff40 = lhs40 - rhs40;
                    ctx.N = (int)diff40 < 0;
                    ctx.Z = diff40 == 0;
                    ctx.C = lhs40 >= rhs40;
                    ctx.V = (int)((lhs40 ^ rhs40) & (lhs40 ^ diff40)) < 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 2;
                    ctx.R0 = Loads.Halfword(ctx.R7 + 142);
                }
                uint lhs41;
                uint rhs41;
                uint diff41;
                if (ctx.Z)
                {
                    lhs41 = ctx.R0;
                    rhs41 = 0;
                    diff41 = lhs41 - rhs41;
                    ctx.N = (int)diff41 < 0;
                    ctx.Z = diff41 == 0;
                    ctx.C = lhs41 >= rhs41;
                    ctx.V = (int)((lhs41 ^ rhs41) & (lhs41 ^ diff41)) < 0;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22;
                }
                else
                {
                    Scheduler.Cycles += 8;
                    ctx.R0 = 1;
                    Scheduler.Cycles += 22;
                    ctx.R14 = 41892012;
                    LibRecomp.ARM7.Recomp.PushActiveCall(41892012);
                    Funcs.FUN_027EA858(ctx);
                    LibRecomp.ARM7.Recomp.PopActiveCall();
                    if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41892012))
                        return;
                }
                resume_52:
                Scheduler.Cycles += 18;
                // Shifting left by 25 and then right by 31 isolates bit 6 of the R8+30 halfword.
                // 0x0040 yields 1 and calls FUN_027EEA50 with the record, while 0x003F yields 0
                // and skips the call.
                ctx.R0 = Loads.Halfword(ctx.R8 + 30);
                ctx.R0 = ctx.R0 << 25;
                uint shifted42 = ctx.R0 >> 31;
                ctx.N = (int)shifted42 < 0;
                ctx.Z = shifted42 == 0;
                ctx.C = (ctx.R0 & 1 << 30) != 0;
                ctx.R0 = shifted42;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                }
                else
                {
                    Scheduler.Cycles += 8;
                    ctx.R0 = ctx.R10;
                    Scheduler.Cycles += 22;
                    ctx.R14 = 41892036;
                    LibRecomp.ARM7.Recomp.PushActiveCall(41892036);
                    Funcs.FUN_027EEA50(ctx);
                    LibRecomp.ARM7.Recomp.PopActiveCall();
                    if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41892036))
                        return;
                }
                resume_53:
                Scheduler.Cycles += 14;
                // When the word at SP+60 is nonzero, calls FUN_027F559C with the SP+50 halfword in
                // R0, the record in R1 and that word still in R2.
                ctx.R2 = Loads.Word(ctx.R13 + 60);
                uint lhs43 = ctx.R2;
                uint rhs43 = 0;
                uint diff43 = lhs43 - rhs43;
                ctx.N = (int)diff43 < 0;
                ctx.Z = diff43 == 0;
                ctx.C = lhs43 >= rhs43;
                ctx.V = (int)((lhs43 ^ rhs43) & (lhs43 ^ diff43)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                }
                else
                {
                    Scheduler.Cycles += 14;
                    ctx.R0 = Loads.Halfword(ctx.R13 + 50);
                    ctx.R1 = ctx.R10;
                    Scheduler.Cycles += 22;
                    ctx.R14 = 41892060;
                    LibRecomp.ARM7.Recomp.PushActiveCall(41892060);
                    Funcs.FUN_027F559C(ctx);
                    LibRecomp.ARM7.Recomp.PopActiveCall();
                    if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41892060))
                        return;
                }
                resume_54:
                Scheduler.Cycles += 14;
                // Epilogue: dropping the 76-byte frame puts SP back at the prologue's save base,
                // so the two frame sizes must stay in step. R4-R11 and R14 are then reloaded, and
                // SP returns to its entry value.
                ctx.R13 = ctx.R13 + 76;
                uint frameSp = ctx.R13;
                uint restoreBase = frameSp;
                ctx.R4 = Memory.Read32(restoreBase);
                ctx.R5 = Memory.Read32(restoreBase + 4);
                ctx.R6 = Memory.Read32(restoreBase + 8);
                ctx.R7 = Memory.Read32(restoreBase + 12);
                ctx.R8 = Memory.Read32(restoreBase + 16);
                ctx.R9 = Memory.Read32(restoreBase + 20);
                ctx.R10 = Memory.Read32(restoreBase + 24);
                ctx.R11 = Memory.Read32(restoreBase + 28);
                ctx.R14 = Memory.Read32(restoreBase + 32);
                // Lowers the charge by the nine-word sequential saving, matching the prologue.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(restoreBase, 9);
                ctx.R13 = frameSp + 36;
                // The reloaded R14 is the jump target. If it matches the caller's return address,
                // ignoring bit 0, control returns normally.
                uint returnTarget = ctx.R14;
                // Adds the jump cost, telling CPUTiming whether bit 0 of the target is set.
                Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1) != 0);
                if ((returnTarget & 0xFFFFFFFE) == retAddress)
                {
                    goto returnToCaller;
                }
                uint targetAddr = returnTarget & 0xFFFFFFFE;
                // Nested range tests narrow the target before small switches. Each case value is a
                // decimal address equal to one of the resume keys above, so a popped address
                // inside this method resumes at that label.
                if (targetAddr <= 41891416)
                {
                    if (targetAddr <= 41891072)
                    {
                        if (targetAddr <= 41890824)
                        {
                            switch (targetAddr)
                            {
                                case 41890768: goto resume_6;
                                case 41890824: goto resume_8;
                            }
                        }
                        else
                        {
                            switch (targetAddr)
                            {
                                case 41890948: goto resume_10;
                                case 41891072: goto resume_17;
                            }
                        }
                    }
                    else if (targetAddr <= 41891180)
                    {
                        switch (targetAddr)
                        {
                            case 41891092: goto resume_19;
                            case 41891180: goto resume_24;
                        }
                    }
                    else
                    {
                        switch (targetAddr)
                        {
                            case 41891216: goto resume_26;
                            case 41891240: goto resume_27;
                            case 41891416: goto resume_35;
                        }
                    }
                }
                else if (targetAddr <= 41891768)
                {
                    if (targetAddr <= 41891708)
                    {
                        switch (targetAddr)
                        {
                            case 41891432: goto resume_37;
                            case 41891708: goto resume_42;
                        }
                    }
                    else
                    {
                        switch (targetAddr)
                        {
                            case 41891720: goto resume_43;
                            case 41891768: goto resume_44;
                        }
                    }
                }
                else if (targetAddr <= 41891976)
                {
                    switch (targetAddr)
                    {
                        case 41891864: goto resume_47;
                        case 41891976: goto resume_51;
                    }
                }
                else
                {
                    switch (targetAddr)
                    {
                        case 41892012: goto resume_52;
                        case 41892036: goto resume_53;
                    }
                }
                // The highest label address is checked on its own, outside the range tree.
                if (targetAddr == 41892060) goto resume_54;
                // Unsigned range test over this method's body starting at entry+2: an address
                // there with no label throws JumpError. Addresses below the start wrap to large
                // values and fail the test. The entry address 41890508 gives 0xFFFFFFFE and so
                // goes to IndirectJump.
                if ((returnTarget & 0xFFFFFFFE) - 41890510 < 1562)
                    throw LibRecomp.ARM7.Recomp.JumpError("FUN_027F32CC", 41892068, returnTarget);
                // R14 is captured before IndirectJump runs, and TailJump then receives that value
                // together with the caller's return address.
                uint savedLr = ctx.R14;
                LibRecomp.ARM7.Recomp.IndirectJump(ctx, returnTarget);
                LibRecomp.ARM7.Recomp.TailJump(ctx, savedLr, retAddress);
            returnToCaller:
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1) << 5), 255);
                return;
            }
        }
        #endregion
    }
}
