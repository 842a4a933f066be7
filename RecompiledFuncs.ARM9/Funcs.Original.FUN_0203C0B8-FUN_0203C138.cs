/*
 * These Thumb routines run over one shared RecompContext that holds the registers, the flags and
 * the stack pointer, with the stack and all data kept in emulated memory. Each block adds its CPU
 * cycles to the Scheduler and handles due events before doing its work. FUN_0203C0D8 calls
 * FUN_0203C118 with a pointer read from a fixed structure. FUN_0203C118 unpacks fields of that
 * object into registers and stack words for FUN_0203C138, which calls FUN_02058A74 and then a
 * routine reached through a pointer chain off the same object. Each routine can re-enter at a
 * label when a resume is pending, and sends the popped return address to its caller, to an
 * internal label or to an indirect tail jump.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Counts how many of the four bytes at 0x0219F7F4 are not -1 once sign-extended, and
            /// returns the count in R0. R4 is kept through a push and a pop. Example: for the bytes
            /// 05 FF 00 FF, 05 and 00 are counted, and each FF becomes 0xFFFFFFFF, equals R1 and is
            /// skipped, so R0 = 2.
            /// </summary>
            public static void FUN_0203C0B8(RecompContext ctx) {
                Recomp.NoteEntry(0x0203C0B8);
                // Clearing the Thumb bit lets a popped link value with bit 0 set match this
                // address as a plain return.
                var __return_addr = ctx.R14 & ~1u;
                // A pending resume re-enters at one of the two loop labels and skips the prologue;
                // TakePendingResume consumes the resume it matches.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x0203C0C2)) goto __L0;
                    if (Recomp.TakePendingResume(0x0203C0CA)) goto __L1;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C0A0, 4, true) + CPUTiming.FetchCycles(0x0203C0C0, 1, true);
                Recomp.NoteBlock(ctx, 0x0203C0B8);
                // Events are handled as soon as the cycle count reaches NextEvent, before this
                // block touches any register or memory.
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x0203C0B8);
                }
                var __sp = ctx.R13;
                var __addr = __sp - 8;
                // The push stores R4 at the lower address and the link value above it, the order
                // the pop at the end reads back. The two words count as one sequential burst, so
                // the saving is subtracted.
                Memory.Write32(__addr, ctx.R4);
                Memory.Write32(__addr + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 2, true);
                ctx.R13 = __sp - 8;
                ctx.R0 = 0x00000000;
                // Charges for the literal-pool word read that supplies the table address, which
                // the next line sets as a constant.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203C0D4);
                ctx.R3 = 0x0219F7F4;
                ctx.R4 = 0x00000000;
                // R1 = 0 - 1 = 0xFFFFFFFF, the value that a 0xFF byte takes after sign extension.
                // R0 is the counter and R4 the byte index.
                ctx.R1 = ctx.R0 - 1;

            __L0:; // 0x0203C0C2
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C0C0, 3, true);
                Recomp.NoteBlock(ctx, 0x0203C0C2);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x0203C0C2);
                }
                // The sign extension lets 0xFF compare equal to R1; without it the byte would read
                // as 0x000000FF and always be counted.
                ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R3 + ctx.R4);
                var __something = ctx.R2 - ctx.R1;
                // Only Z is computed, because the branch below reads no other flag.
                ctx.Z = __something == 0u;
                // Conditional jump
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0CA, true);
                    goto __L1;
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C0C0, 1, true);
                    ctx.R0 = ctx.R0 + 1;
                }

            __L1:; // 0x0203C0CA
                // The loop adds one to the index and loops back to L0 while R4 < 4 as a signed
                // compare (N != V). When R4 reaches 4, the result is 0 with N and V false, so
                // control falls through to the pop.
                while (true) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C0C0, 3, true);
                    ctx.R4 = ctx.R4 + 1;
                    var __dst = ctx.R4;
                    var __src = 4;
                    var __result = (uint)(__dst - __src);
                    ctx.N = (int)(__result) < 0;
                    ctx.Z = __result == 0;
                    ctx.C = __dst >= __src;
                    // Signed overflow of a subtraction: the operands differ in sign and the
                    // result's sign differs from the minuend's.
                    ctx.V = (int)((__dst ^ __src) & (__dst ^ __result)) < 0;
                    // Conditional jump
                    if (ctx.N != ctx.V) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0C2, true);
                        goto __L0;
                    }
                    else {
                        // The extra cycle is the internal cost of the pop that follows.
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0203C0C0, 1, true);
                    }
                    // Pop { R4, R14 }
                    var __popSp = ctx.R13;
                    var __popAddr = __popSp;
                    ctx.R4 = Memory.Read32(__popAddr);
                    var __value = Memory.Read32(__popAddr + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__popAddr, 2, false);
                    ctx.R13 = __popSp + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__value, (__value & 0x1) != 0);
                    // A popped address equal to the entry link returns. Matches with internal
                    // labels jump back into the loop.
                    if ((__value & ~1u) == __return_addr) {
                        // Return
                        break;
                    }
                    else if ((__value & ~1u) == 0x0203C0C2) {
                        goto __L0;
                    }
                    else if ((__value & ~1u) == 0x0203C0CA) {
                        goto __L1;
                    }
                    else if ((__value & ~1u) >= 0x0203C0BA && (__value & ~1u) <= 0x0203C0D6) {
                        throw Recomp.JumpError(nameof(FUN_0203C0B8), 0x0203C0D0, __value);
                    }
                    else {
                        // An address outside the routine is run through IndirectJump. TailJump
                        // then receives the link saved before that jump and this routine's return
                        // address.
                        var __tail_call_lr = ctx.R14;
                        Recomp.IndirectJump(ctx, __value);
                        Recomp.TailJump(ctx, __tail_call_lr, __return_addr);
                        break;
                    }
                }
                // CPSR bit 5, the Thumb state bit, is set from bit 0 of R14, and the other bits
                // are kept.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1) << 5), 0xFF);
            }

            /// <summary>
            /// Calls FUN_020624A8 and stops if it returns zero. Otherwise it passes the word at
            /// offset 36 of the structure at 0x02121CF4 to FUN_0203C118. It then calls FUN_0206FC38
            /// with the first result, a flag and four stack words. Any pending resume re-enters
            /// after the matching call.
            /// </summary>
            public static void FUN_0203C0D8(RecompContext ctx) {
                Recomp.NoteEntry(0x0203C0D8);
                var __return_addr = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x0203C0E0)) goto __L0;
                    if (Recomp.TakePendingResume(0x0203C0EC)) goto __L1;
                    if (Recomp.TakePendingResume(0x0203C0F8)) goto __L2;
                    if (Recomp.TakePendingResume(0x0203C10C)) goto __L3;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C0C0, 4, true);
                Recomp.NoteBlock(ctx, 0x0203C0D8);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x0203C0D8);
                }
                var __sp = ctx.R13;
                var __addr = __sp - 8;
                Memory.Write32(__addr, ctx.R4);
                Memory.Write32(__addr + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 2, true);
                ctx.R13 = __sp - 8;
                // Reserves 16 bytes for the outgoing stack words written at L2. L3 releases them
                // before popping R4 and the link.
                ctx.R13 = ctx.R13 - 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020624A8, true);
                // The link value has bit 0 set to mark a Thumb return. PushActiveCall records the
                // return label 0x0203C0E0.
                ctx.R14 = 0x0203C0E1;
                Recomp.PushActiveCall(0x0203C0E0);
                Funcs.FUN_020624A8(ctx);
                Recomp.PopActiveCall();
                // While unwinding, control goes back to the caller unless TryResumeAt accepts this
                // call's return point; in that case execution continues at L0.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203C0E0))
                    return;

            __L0:; // 0x0203C0E0
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C0E0, 2, true);
                var __source = ctx.R0;
                var __value = 0x00000000;
                // Adding zero moves R0 into R4 with flags. Z is set when FUN_020624A8 returned
                // zero, and the branch to L3 then skips both later calls.
                var __result = (uint)(__source + __value);
                ctx.N = (int)(__result) < 0;
                ctx.Z = __result == 0u;
                ctx.C = __result < __source;
                ctx.V = (int)((__source ^ __result) & (__value ^ __result)) < 0;
                ctx.R4 = __result;
                // Conditional jump
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C10C, true);
                    goto __L3;
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C0E0, 4, true);
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203C110);
                ctx.R0 = 0x02121CF4;
                // This word becomes R0 for FUN_0203C118, which uses it as the base for its field
                // reads.
                ctx.R0 = Loads.Word(ctx.R0 + 36);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C118, true);
                ctx.R14 = 0x0203C0ED;
                Recomp.PushActiveCall(0x0203C0EC);
                Funcs.FUN_0203C118(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203C0EC))
                    return;

            __L1:; // 0x0203C0EC
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C0E0, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203C114);
                ctx.R0 = 0x020FCDEC;
                ctx.R2 = 0x00000001;
                // R2 stays 1 only when this halfword equals 1; otherwise it is cleared. Example: a
                // halfword of 1 gives 1 - 1 = 0, so Z is set and R2 = 1; a halfword of 3 gives R2
                // = 0.
                ctx.R0 = Loads.Halfword(ctx.R0 + 2);
                var __cmp = ctx.R0 - 1u;
                ctx.Z = __cmp == 0u;
                // Conditional jump
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0F8, true);
                    goto __L2;
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C0E0, 1, true);
                    ctx.R2 = 0x00000000;
                }

            __L2:; // 0x0203C0F8
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C0E0, 4, true) + CPUTiming.FetchCycles(0x0203C100, 6, true);
                ctx.R1 = 0x00000000;
                // The 16-byte area receives 0 at offsets 0 and 4, 1 at offset 8 and 0 at offset
                // 12. These are FUN_0206FC38's stack arguments.
                Memory.Write32(ctx.R13 + 0, ctx.R1);
                Memory.Write32(ctx.R13 + 4, ctx.R1);
                ctx.R0 = 0x00000001;
                Memory.Write32(ctx.R13 + 8, ctx.R0);
                var __srcR4 = ctx.R4;
                var __addendR4 = 0x00000000u;
                var __sumR4 = (uint)(__srcR4 + __addendR4);
                ctx.C = __sumR4 < __srcR4;
                ctx.V = (int)((__srcR4 ^ __sumR4) & (__addendR4 ^ __sumR4)) < 0;
                // R0 gets back the FUN_020624A8 result kept in R4, with R1 = 0, R2 = the flag and
                // R3 = 0.
                ctx.R0 = __sumR4;
                var __zero = 0x00000000u;
                // N and Z are set as a move of zero would set them.
                ctx.N = (int)(__zero) < 0;
                ctx.Z = __zero == 0;
                ctx.R3 = __zero;
                Memory.Write32(ctx.R13 + 12, ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206FC38, true);
                ctx.R14 = 0x0203C10D;
                Recomp.PushActiveCall(0x0203C10C);
                Funcs.FUN_0206FC38(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203C10C))
                    return;

            __L3:; // 0x0203C10C
                uint __popValue;
                while (true) {
                    // Entering L3 from the zero branch or from a resume skips the stack writes,
                    // but the 16 bytes reserved in the prologue are still released here.
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0203C100, 2, true);
                    ctx.R13 = ctx.R13 + 16;
                    // Pop { R4, R14 }
                    var __popSp = ctx.R13;
                    var __popAddr = __popSp;
                    ctx.R4 = Memory.Read32(__popAddr);
                    __popValue = Memory.Read32(__popAddr + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__popAddr, 2, false);
                    ctx.R13 = __popSp + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__popValue, (__popValue & 0x1) != 0);
                    if ((__popValue & ~1u) == __return_addr) {
                        // Return
                        break;
                    }
                    else if ((__popValue & ~1u) == 0x0203C0F8) {
                        goto __L2;
                    }
                    else if ((__popValue & ~1u) == 0x0203C10C) {
                        goto __L3;
                    }
                    else if ((__popValue & ~1u) >= 0x0203C0DA && (__popValue & ~1u) <= 0x0203C116) {
                        throw Recomp.JumpError(nameof(FUN_0203C0D8), 0x0203C10E, __popValue);
                    }
                    else {
                        var __tail_call_lr = ctx.R14;
                        Recomp.IndirectJump(ctx, __popValue);
                        Recomp.TailJump(ctx, __tail_call_lr, __return_addr);
                        break;
                    }
                }
                // Here the Thumb bit comes from the popped return value.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__popValue & 0x1) << 5), 0xFF);
            }

            /// <summary>
            /// Copies fields of the object in R0 into arguments for FUN_0203C138. R0 gets the word
            /// at +20, R1 and R2 the signed halfwords at +24 and +26, and R3 the halfword at +28.
            /// The stack words are the halfword at +30 and a zero. Afterwards it writes R4 to
            /// offset 40 of the object.
            /// </summary>
            public static void FUN_0203C118(RecompContext ctx) {
                Recomp.NoteEntry(0x0203C118);
                var __return_addr = ctx.R14 & ~1u;
                // The whole body up to the call runs unless a pending resume for 0x0203C134 is
                // taken. In that case only the code after the call runs.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0203C134)) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C100, 4, true) + CPUTiming.FetchCycles(0x0203C120, 10, true);
                    Recomp.NoteBlock(ctx, 0x0203C118);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) {
                        Recomp.HandleEvents(ctx, 0x0203C118);
                    }
                    var __sp = ctx.R13;
                    var __addr = __sp - 24;
                    // The registers R1 to R5 and the link are pushed in ascending order. The pop
                    // at the end reads them back at the same offsets.
                    Memory.Write32(__addr, ctx.R1);
                    Memory.Write32(__addr + 4, ctx.R2);
                    Memory.Write32(__addr + 8, ctx.R3);
                    Memory.Write32(__addr + 12, ctx.R4);
                    Memory.Write32(__addr + 16, ctx.R5);
                    Memory.Write32(__addr + 20, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 6, true);
                    ctx.R13 = __sp - 24;
                    var __source = ctx.R0;
                    var __value = 0x00000000;
                    var __result = (uint)(__source + __value);
                    ctx.C = __result < __source;
                    ctx.V = (int)((__source ^ __result) & (__value ^ __result)) < 0;
                    // R5 holds the object pointer across the call; the later write to offset 40
                    // needs it.
                    ctx.R5 = __result;
                    ctx.R0 = Loads.Halfword(ctx.R5 + 30);
                    ctx.R4 = 0x00000000;
                    ctx.R1 = 24;
                    // The two words at the stack top are the stack arguments that FUN_0203C138
                    // reads just above its own save area.
                    Memory.Write32(ctx.R13 + 0, ctx.R0);
                    Memory.Write32(ctx.R13 + 4, ctx.R4);
                    var __offset = 26u;
                    ctx.N = (int)(__offset) < 0;
                    ctx.Z = __offset == 0;
                    ctx.R2 = __offset;
                    // R1 and R2 hold the offsets 24 and 26 and are then replaced by the
                    // sign-extended halfwords read there.
                    ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R1);
                    ctx.R2 = Loads.SignedHalfword(ctx.R5 + ctx.R2);
                    ctx.R3 = Loads.Halfword(ctx.R5 + 28);
                    ctx.R0 = Loads.Word(ctx.R5 + 20);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C138, true);
                    ctx.R14 = 0x0203C135;
                    Recomp.PushActiveCall(0x0203C134);
                    Funcs.FUN_0203C138(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203C134))
                        return;
                }
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0203C120, 2, true);
                // R4 is the value FUN_0203C138 pops back from its save slot, which held the zero
                // set before the call.
                Memory.Write32(ctx.R5 + 40, ctx.R4);
                // Pop { R1, R2, R3, R4, R5, R14 }
                var __popSp = ctx.R13;
                var __popAddr = __popSp;
                ctx.R1 = Memory.Read32(__popAddr);
                ctx.R2 = Memory.Read32(__popAddr + 4);
                ctx.R3 = Memory.Read32(__popAddr + 8);
                ctx.R4 = Memory.Read32(__popAddr + 12);
                ctx.R5 = Memory.Read32(__popAddr + 16);
                var __popValue = Memory.Read32(__popAddr + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__popAddr, 6, false);
                ctx.R13 = __popSp + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(__popValue, (__popValue & 0x1) != 0);
                // The empty branch is the plain return. With no internal label after the call, the
                // only other outcomes are JumpError or a tail jump.
                if ((__popValue & ~1u) == __return_addr) {
                }
                else if ((__popValue & ~1u) >= 0x0203C11A && (__popValue & ~1u) <= 0x0203C136) {
                    throw Recomp.JumpError(nameof(FUN_0203C118), 0x0203C136, __popValue);
                }
                else {
                    var __tail_call_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, __popValue);
                    Recomp.TailJump(ctx, __tail_call_lr, __return_addr);
                }
                // CPSR bit 5 is taken from bit 0 of the popped return value.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__popValue & 0x1) << 5), 0xFF);
            }

            /// <summary>
            /// Saves R1 to R7 and the link, then calls FUN_02058A74 with R0 = the object plus 4. It
            /// then calls a routine whose address is the word at offset 8 of the table pointed to
            /// by the object's word at +24. The second call gets rearranged register and stack
            /// arguments.
            /// </summary>
            public static void FUN_0203C138(RecompContext ctx) {
                Recomp.NoteEntry(0x0203C138);
                var __return_addr = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x0203C148)) goto __L0;
                    if (Recomp.TakePendingResume(0x0203C15E)) goto __L1;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C120, 4, true) + CPUTiming.FetchCycles(0x0203C140, 4, true);
                Recomp.NoteBlock(ctx, 0x0203C138);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x0203C138);
                }
                var __sp = ctx.R13;
                var __addr = __sp - 32;
                Memory.Write32(__addr, ctx.R1);
                Memory.Write32(__addr + 4, ctx.R2);
                Memory.Write32(__addr + 8, ctx.R3);
                Memory.Write32(__addr + 12, ctx.R4);
                Memory.Write32(__addr + 16, ctx.R5);
                Memory.Write32(__addr + 20, ctx.R6);
                Memory.Write32(__addr + 24, ctx.R7);
                Memory.Write32(__addr + 28, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 8, true);
                ctx.R13 = __sp - 32;
                // R5, R6, R7 and R4 keep the entry R0, R1, R2 and R3 across the first call. R1 to
                // R3 reach FUN_02058A74 unchanged.
                ctx.R5 = ctx.R0;
                ctx.R0 = ctx.R5 + 4;
                ctx.R6 = ctx.R1;
                ctx.R7 = ctx.R2;
                var __source = ctx.R3;
                var __value = 0x00000000;
                var __result = (uint)(__source + __value);
                ctx.N = (int)(__result) < 0;
                ctx.Z = __result == 0u;
                ctx.C = __result < __source;
                ctx.V = (int)((__source ^ __result) & (__value ^ __result)) < 0;
                ctx.R4 = __result;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02058A74, true);
                ctx.R14 = 0x0203C149;
                Recomp.PushActiveCall(0x0203C148);
                Funcs.FUN_02058A74(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203C148))
                    return;

            __L0:; // 0x0203C148
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C140, 11, true);
                // The address sp+32 is just above the 32-byte save area, so this reads the
                // caller's first stack argument.
                ctx.R0 = Loads.Word(ctx.R13 + 32);
                // These writes overwrite the save slots of R1 and R2 so they can serve as stack
                // arguments. As a result, the final pop returns R1 = entry R3 and R2 = that stack
                // argument, not their entry values.
                Memory.Write32(ctx.R13 + 0, ctx.R4);
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                ctx.R1 = ctx.R13 + 32;
                ctx.R4 = Loads.Word(ctx.R5 + 24);
                // Only the low byte of the caller's second stack word is used. When FUN_0203C118
                // is the caller, that word is zero.
                ctx.R1 = Memory.Read8(ctx.R1 + 4);
                ctx.R4 = Loads.Word(ctx.R4 + 8);
                ctx.R0 = ctx.R5 + 4;
                ctx.R2 = ctx.R6;
                var __srcR7 = ctx.R7;
                var __addendR7 = 0x00000000u;
                var __sumR7 = (uint)(__srcR7 + __addendR7);
                ctx.N = (int)(__sumR7) < 0;
                ctx.Z = __sumR7 == 0u;
                ctx.C = __sumR7 < __srcR7;
                ctx.V = (int)((__srcR7 ^ __sumR7) & (__addendR7 ^ __sumR7)) < 0;
                ctx.R3 = __sumR7;
                var __target = ctx.R4;
                ctx.R14 = 0x0203C15F;
                Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 0x1) != 0u);
                ctx.R14 = 0x0203C15F;
                // LookupFunc maps the emulated address to a routine. Its arguments are R0 = the
                // object plus 4, R1 = the byte, R2 = the entry R1 and R3 = the entry R2.
                Recomp.LookupFunc(__target).Invoke(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203C15E))
                    return;

            __L1:; // 0x0203C15E
                uint __popValue;
                while (true) {
                    // All eight saved words are popped at once, which undoes the 32-byte push.
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0203C140, 1, true);
                    var __popSp = ctx.R13;
                    var __popAddr = __popSp;
                    ctx.R1 = Memory.Read32(__popAddr);
                    ctx.R2 = Memory.Read32(__popAddr + 4);
                    ctx.R3 = Memory.Read32(__popAddr + 8);
                    ctx.R4 = Memory.Read32(__popAddr + 12);
                    ctx.R5 = Memory.Read32(__popAddr + 16);
                    ctx.R6 = Memory.Read32(__popAddr + 20);
                    ctx.R7 = Memory.Read32(__popAddr + 24);
                    __popValue = Memory.Read32(__popAddr + 28);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__popAddr, 8, false);
                    ctx.R13 = __popSp + 32;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__popValue, (__popValue & 0x1) != 0);
                    if ((__popValue & ~1u) == __return_addr) {
                        // Return
                        break;
                    }
                    else if ((__popValue & ~1u) == 0x0203C15E) {
                        // A popped address equal to this label runs the pop again. This routine
                        // has no other internal target.
                        goto __L1;
                    }
                    else if ((__popValue & ~1u) >= 0x0203C13A && (__popValue & ~1u) <= 0x0203C15E) {
                        throw Recomp.JumpError(nameof(FUN_0203C138), 0x0203C15E, __popValue);
                    }
                    else {
                        var __tail_call_lr = ctx.R14;
                        Recomp.IndirectJump(ctx, __popValue);
                        Recomp.TailJump(ctx, __tail_call_lr, __return_addr);
                        break;
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__popValue & 0x1) << 5), 0xFF);
            }
        }
    }
}
