/*
 * Recompiled ARM7 routines that keep blocks of 12-byte entries, reached through pointer tables
 * that are read from fixed literal addresses and indexed by R0. One routine swaps a word through
 * such a table and returns the old value. Another registers a block, lays out its header and marks
 * every entry with -1. A third claims the first entry whose first word is negative and gives it a
 * 32-byte-aligned address range. Each body runs between calls to FUN_037FE584 and FUN_037FE598,
 * and loops are split into a test method and a body method that call each other, so every
 * iteration nests one more C# call. Cycle costs go into Scheduler.Cycles, and pending-resume
 * checks let execution re-enter just after a call that was unwound.
 */
using System;
using System.Runtime;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static RecompiledFuncs.ARM7.Funcs;

namespace RecompiledFuncs.ARM7 {
public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Stores R1 into the word that entry R0 of a pointer table points to, and returns the word
        /// that was there in R0. R3, R4, R5 and LR are saved in a 16-byte frame.
        /// </summary>
        public static void FUN_037FD500(RecompContext ctx) {
            Recomp.NoteEntry(58709248u);
            // This is the entry return address with the Thumb bit cleared; the epilogue compares
            // the popped LR against it to choose between a plain return and an indirect jump.
            uint varOrigLr = ctx.R14 & 4294967294u;
            // A pending resume that matches one of the two call return points jumps straight past
            // that call and skips the prologue, so the frame and R4/R5 must already hold their
            // values.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(58709264u)) goto Lfun_37FD500;
                if (Recomp.TakePendingResume(58709284u)) goto Lfun_37FD524;
            }
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 58709248u);
            // Scheduled events run as soon as the cycle counter reaches the next event time.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58709248u);
            uint __tmp18 = ctx.R13;
            uint __addr19 = __tmp18 - 16u;
            Memory.Write32(__addr19, ctx.R3);
            Memory.Write32(__addr19 + 4u, ctx.R4);
            Memory.Write32(__addr19 + 8u, ctx.R5);
            Memory.Write32(__addr19 + 12u, ctx.R14);
            // The block store is charged less than separate writes by subtracting the saving that
            // CPUTiming reports for four sequential words.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr19, 4);
            ctx.R13 = __tmp18 - 16u;
            // The index and the new value go into callee-saved R4 and R5 so that they survive the
            // call below.
            ctx.R4 = ctx.R0;
            ctx.R5 = ctx.R1;
            Scheduler.Cycles += 4;
            ctx.R14 = 58709264u;
            Recomp.PushActiveCall(58709264u);
            Funcs.FUN_037FE584(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and cannot resume at this call's return point, the
            // method exits without running the rest.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58709264u)) return;
        Lfun_37FD500:;
            Scheduler.Cycles += 16;
            // The table base is a literal word, and element R4 scaled by 4 is the pointer whose
            // target gets swapped; for example, R0=2 reads the pointer at base+8.
            ctx.R1 = Loads.Word(58709296u);
            ctx.R1 = Loads.Word(ctx.R1 + (ctx.R4 << 2));
            // The old value is read before the store so that it can be returned.
            ctx.R4 = Loads.Word(ctx.R1);
            Memory.Write32(ctx.R1, ctx.R5);
            Scheduler.Cycles += 4;
            ctx.R14 = 58709284u;
            Recomp.PushActiveCall(58709284u);
            Funcs.FUN_037FE598(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58709284u)) return;
        Lfun_37FD524:;
            Scheduler.Cycles += 8;
            ctx.R0 = ctx.R4;
            uint __addr28 = ctx.R13;
            uint __addr29 = __addr28;
            ctx.R3 = Memory.Read32(__addr29);
            ctx.R4 = Memory.Read32(__addr29 + 4u);
            ctx.R5 = Memory.Read32(__addr29 + 8u);
            ctx.R14 = Memory.Read32(__addr29 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr29, 4);
            uint __tmp30 = __addr28 + 16u;
            ctx.R13 = __tmp30;
            uint __call = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(__call, (__call & 1u) != 0);
            // A popped LR equal to the entry LR is an ordinary return; any other value sends
            // control to the popped address.
            if ((__call & 4294967294u) != varOrigLr) {
                // A target inside this function's own code range cannot be entered by an indirect
                // jump, so it raises a JumpError.
                if ((__call & 4294967294u) - 58709250u < 46u) throw Recomp.JumpError("FUN_037FD500", 58709292u, __call);
                uint __link = ctx.R14;
                Recomp.IndirectJump(ctx, __call);
                Recomp.TailJump(ctx, __link, varOrigLr);
            }
            // Clears CPSR bit 5 (Thumb state) and sets it from bit 0 of the return address, the
            // way an interworking return does.
            ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
        
        /// <summary>
        /// Stores block R1 in slot R0 of a pointer table and fills its header: the count R3 at +4,
        /// and at +16 a pointer to the entry array just past the 20-byte header. It then sets up a
        /// loop that fills R3 entries of 12 bytes each.
        /// </summary>
        public static void FUN_037FD534(RecompContext ctx) {
            Recomp.NoteEntry(58709300u);
            uint varOrigLr = ctx.R14 & 4294967294u;
            if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(58709324u))) {
                Scheduler.Cycles += 12;
                Recomp.NoteBlock(ctx, 58709300u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58709300u);
                uint __tmp31 = ctx.R13;
                uint __addr32 = __tmp31 - 24u;
                Memory.Write32(__addr32, ctx.R3);
                Memory.Write32(__addr32 + 4u, ctx.R4);
                Memory.Write32(__addr32 + 8u, ctx.R5);
                Memory.Write32(__addr32 + 12u, ctx.R6);
                Memory.Write32(__addr32 + 16u, ctx.R7);
                Memory.Write32(__addr32 + 20u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr32, 6);
                ctx.R13 = __tmp31 - 24u;
                // The arguments move into callee-saved registers: R7 is the slot, R5 the block, R4
                // an address and R6 the entry count.
                ctx.R7 = ctx.R0;
                ctx.R5 = ctx.R1;
                ctx.R4 = ctx.R2;
                ctx.R6 = ctx.R3;
                Scheduler.Cycles += 4;
                ctx.R14 = 58709324u;
                Recomp.PushActiveCall(58709324u);
                Funcs.FUN_037FE584(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58709324u)) return;
            }
            Scheduler.Cycles += 26;
            ctx.R2 = Loads.Word(58709464u);
            ctx.R1 = 12u;
            // The table slot is pointed at the block before the block's own fields are filled in.
            Memory.Write32(ctx.R2 + (ctx.R7 << 2), ctx.R5);
            ctx.R2 = ctx.R5 + 20u;
            // R7 is reused as the loop index, starting at entry 0.
            ctx.R7 = 0u;
            Memory.Write32(ctx.R5 + 16u, ctx.R2);
            Scheduler.Cycles += CPUTiming.Multiply(ctx.R1);
            // R1 becomes count*12, the byte length of the entry array, which the loop tail uses
            // for the end address.
            uint __tmp43 = ctx.R6 * ctx.R1;
            ctx.R1 = __tmp43;
            Memory.Write32(ctx.R5 + 4u, ctx.R6);
            // R14 holds data here: -1 is written into each entry's first word, R12=0 fills the
            // other two words, and R2=12 is the stride.
            ctx.R14 = 4294967295u;
            ctx.R12 = ctx.R7;
            ctx.R2 = 12u;
            Scheduler.Cycles += 4;
            uint __call2 = ctx.R14;
            // Enters the loop at its test; FUN_037FD598 also finishes the header and pops this
            // method's frame.
            Funcs.FUN_037FD598(ctx);
            Recomp.TailJump(ctx, __call2, varOrigLr);
        }
        
        /// <summary>
        /// Loop body: sets entry R7 to {R14, R12, R12} (set up as -1, 0, 0), increments R7 and goes
        /// back to the test. For example, R7=2 writes at the array base plus 24.
        /// </summary>
        public static void static_1_037FD57C(RecompContext ctx) {
            Recomp.NoteEntry(58709372u);
            Scheduler.Cycles += 16;
            Recomp.NoteBlock(ctx, 58709372u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58709372u);
            Scheduler.Cycles += CPUTiming.Multiply(ctx.R2);
            uint __tmp44 = ctx.R7 * ctx.R2;
            ctx.R3 = __tmp44;
            ctx.R6 = Loads.Word(ctx.R5 + 16u);
            ctx.R7 = ctx.R7 + 1u;
            Memory.Write32(ctx.R6 + ctx.R3, ctx.R14);
            ctx.R3 = ctx.R6 + ctx.R3;
            Memory.Write32(ctx.R3 + 8u, ctx.R12);
            Memory.Write32(ctx.R3 + 4u, ctx.R12);
            Funcs.FUN_037FD598(ctx);
        }
        
        /// <summary>
        /// Loop test and tail. R5 is the block, R7 the index, R4 an address and R1 the entry
        /// array's byte length.
        /// </summary>
        public static void FUN_037FD598(RecompContext ctx) {
            Recomp.NoteEntry(58709400u);
            uint varOrigLr = ctx.R14 & 4294967294u;
            if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(58709452u))) {
                Scheduler.Cycles += 8;
                Recomp.NoteBlock(ctx, 58709400u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58709400u);
                ctx.R3 = Loads.Word(ctx.R5 + 4u);
                uint __r57 = ctx.R7;
                uint __r58 = ctx.R3;
                uint __r59 = __r57 - __r58;
                ctx.N = ((int)__r59) < 0;
                ctx.Z = __r59 == 0u;
                ctx.C = __r57 >= __r58;
                ctx.V = (int)((__r57 ^ __r58) & (__r57 ^ __r59)) < 0;
                // N != V after R7 minus the count is a signed less-than; with a count of zero or
                // less the body never runs.
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += 4;
                    uint __ret = ctx.R14;
                    Funcs.static_1_037FD57C(ctx);
                    Recomp.TailJump(ctx, __ret, varOrigLr);
                    return;
                }
                Scheduler.Cycles += 22;
                ctx.R3 = Loads.Word(ctx.R5 + 16u);
                // R4 is rounded down to a 32-byte boundary, for example 0x2345 becomes 0x2340; the
                // result is stored at +12.
                uint __v60 = ctx.R4 & 4294967264u;
                ctx.R2 = __v60;
                // The end of the entry array is rounded up to 32 bytes. For example, block 0x1000
                // has entries at 0x1014; 3 entries end at 0x1038, adding 31 gives 0x1057, and
                // masking gives 0x1040, which is stored at +8.
                uint __v61 = ctx.R3 + ctx.R1;
                ctx.R1 = __v61;
                uint __v62 = ctx.R1 + 31u;
                ctx.R1 = __v62;
                uint __v63 = ctx.R1 & 4294967264u;
                ctx.R1 = __v63;
                Memory.Write32(ctx.R5 + 8u, ctx.R1);
                uint __v65 = 4294967295u;
                ctx.R1 = __v65;
                // Word +0 of the header is set to -1.
                Memory.Write32(ctx.R5, ctx.R1);
                Memory.Write32(ctx.R5 + 12u, ctx.R2);
                Scheduler.Cycles += 4;
                ctx.R14 = 58709452u;
                Recomp.PushActiveCall(58709452u);
                Funcs.FUN_037FE598(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58709452u)) return;
            }
            Scheduler.Cycles += 10;
            // The return value is read back from +8, the aligned end computed before the call.
            ctx.R0 = Loads.Word(ctx.R5 + 8u);
            uint __addr69 = ctx.R13;
            uint __addr70 = __addr69;
            ctx.R3 = Memory.Read32(__addr70);
            ctx.R4 = Memory.Read32(__addr70 + 4u);
            ctx.R5 = Memory.Read32(__addr70 + 8u);
            ctx.R6 = Memory.Read32(__addr70 + 12u);
            ctx.R7 = Memory.Read32(__addr70 + 16u);
            ctx.R14 = Memory.Read32(__addr70 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr70, 6);
            uint __tmp71 = __addr69 + 24u;
            ctx.R13 = __tmp71;
            uint __call = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(__call, (__call & 1u) != 0);
            if ((__call & 4294967294u) != varOrigLr) {
                if ((__call & 4294967294u) - 58709402u < 62u) throw Recomp.JumpError("FUN_037FD598", 58709460u, __call);
                uint __link = ctx.R14;
                Recomp.IndirectJump(ctx, __call);
                Recomp.TailJump(ctx, __link, varOrigLr);
            }
            ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
        
        /// <summary>
        /// Takes block table[R0] and looks for the first entry whose first word is negative, then
        /// gives it the range from R1 rounded up to 32 to R2 rounded down to 32. It returns the
        /// entry index in R0, or -1 when no entry qualifies.
        /// </summary>
        public static void FUN_037FD5DC(RecompContext ctx) {
            Recomp.NoteEntry(58709468u);
            uint varOrigLr = ctx.R14 & 4294967294u;
            if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(58709488u))) {
                Scheduler.Cycles += 10;
                Recomp.NoteBlock(ctx, 58709468u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58709468u);
                uint __tmp72 = ctx.R13;
                uint __addr73 = __tmp72 - 24u;
                Memory.Write32(__addr73, ctx.R3);
                Memory.Write32(__addr73 + 4u, ctx.R4);
                Memory.Write32(__addr73 + 8u, ctx.R5);
                Memory.Write32(__addr73 + 12u, ctx.R6);
                Memory.Write32(__addr73 + 16u, ctx.R7);
                Memory.Write32(__addr73 + 20u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr73, 6);
                ctx.R13 = __tmp72 - 24u;
                // R4 is the table slot, R6 the range start and R5 the range end.
                ctx.R4 = ctx.R0;
                ctx.R6 = ctx.R1;
                ctx.R5 = ctx.R2;
                Scheduler.Cycles += 4;
                ctx.R14 = 58709488u;
                Recomp.PushActiveCall(58709488u);
                Funcs.FUN_037FE584(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58709488u)) return;
            }
            Scheduler.Cycles += 24;
            ctx.R2 = Loads.Word(58709624u);
            // The start is aligned up, so 0x2010 becomes 0x2020 while an already aligned value
            // stays the same.
            uint __v81 = ctx.R6 + 31u;
            ctx.R1 = __v81;
            // R14 carries the block pointer as data through the loop, and static_1_037FD614 reads
            // the entry array from R14+16.
            ctx.R14 = Loads.Word(ctx.R2 + (ctx.R4 << 2));
            uint __v82 = ctx.R1 & 4294967264u;
            ctx.R6 = __v82;
            // The entry count at +4 becomes the loop bound in R7.
            ctx.R7 = Loads.Word(ctx.R14 + 4u);
            uint __v85 = ctx.R5 & 4294967264u;
            ctx.R5 = __v85;
            // R4 is reused as the entry index from 0, and R1=12 is the stride.
            ctx.R4 = 0u;
            ctx.R1 = 12u;
            Scheduler.Cycles += 4;
            uint __call2 = ctx.R14;
            Funcs.FUN_037FD660(ctx);
            Recomp.TailJump(ctx, __call2, varOrigLr);
        }
        
        /// <summary>
        /// Loop body of the search: it inspects entry R4, moves on when the first word is not
        /// negative, and claims the entry when it is, as with the -1 that the registering routine
        /// writes.
        /// </summary>
        public static void static_1_037FD614(RecompContext ctx) {
            Recomp.NoteEntry(58709524u);
            uint varOrigLr = ctx.R14 & 4294967294u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(58709588u)) goto Lstatic_37FD614;
                if (Recomp.TakePendingResume(58709596u)) goto Lstatic_37FD63C;
            }
            Scheduler.Cycles += 16;
            Recomp.NoteBlock(ctx, 58709524u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58709524u);
            Scheduler.Cycles += CPUTiming.Multiply(ctx.R1);
            uint __tmp95 = ctx.R4 * ctx.R1;
            ctx.R3 = __tmp95;
            ctx.R12 = Loads.Word(ctx.R14 + 16u);
            ctx.R2 = Loads.Word(ctx.R12 + ctx.R3);
            uint __v96 = ctx.R12 + ctx.R3;
            ctx.R3 = __v96;
            uint __r99 = ctx.R2;
            uint __r100 = 0u;
            uint __r101 = __r99 - __r100;
            ctx.N = ((int)__r101) < 0;
            ctx.Z = __r101 == 0u;
            ctx.C = __r99 >= __r100;
            ctx.V = (int)((__r99 ^ __r100) & (__r99 ^ __r101)) < 0;
            // N == V after comparing with 0 means the word is signed >= 0, so the entry is taken
            // and the search moves on.
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += 4;
                goto Lstatic_37FD63C;
            }
            Scheduler.Cycles += 22;
            // The size is the aligned end minus the aligned start, for example 0x3000 - 0x2020 =
            // 0xFE0; it replaces the negative marker, so a nonnegative size makes later searches
            // skip this entry.
            uint __v102 = ctx.R5 - ctx.R6;
            ctx.R1 = __v102;
            Memory.Write32(ctx.R3, ctx.R1);
            ctx.R2 = 0u;
            // A three-word record is written at the start of the range itself: two zero words
            // followed by the size.
            Memory.Write32(ctx.R6, ctx.R2);
            Memory.Write32(ctx.R6 + 4u, ctx.R2);
            ctx.R1 = Loads.Word(ctx.R3);
            Memory.Write32(ctx.R6 + 8u, ctx.R1);
            // Entry +4 now points to the range start, and +8 is cleared.
            Memory.Write32(ctx.R3 + 4u, ctx.R6);
            Memory.Write32(ctx.R3 + 8u, ctx.R2);
            Scheduler.Cycles += 4;
            ctx.R14 = 58709588u;
            Recomp.PushActiveCall(58709588u);
            Funcs.FUN_037FE598(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58709588u)) return;
        Lstatic_37FD614:;
            Scheduler.Cycles += 4;
            // The claimed entry's index is returned.
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += 4;
            uint __ret = ctx.R14;
            Funcs.FUN_037FD670(ctx);
            Recomp.TailJump(ctx, __ret, varOrigLr);
            return;
        // Moves on to the next entry and retests the bound.
        Lstatic_37FD63C:;
            Scheduler.Cycles += 2;
            ctx.R4 = ctx.R4 + 1u;
            Funcs.FUN_037FD660(ctx);
        }
        
        /// <summary>
        /// Loop test of the search: while R4 &lt; R7 (signed) it inspects the next entry; once all
        /// entries are checked it calls FUN_037FE598 and returns -1.
        /// </summary>
        public static void FUN_037FD660(RecompContext ctx) {
            Recomp.NoteEntry(58709600u);
            uint varOrigLr = ctx.R14 & 4294967294u;
            // A pending resume at the return point skips straight to returning -1.
            if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(58709612u))) {
                Scheduler.Cycles += 4;
                Recomp.NoteBlock(ctx, 58709600u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58709600u);
                uint __r108 = ctx.R4;
                uint __r109 = ctx.R7;
                uint __r110 = __r108 - __r109;
                ctx.N = ((int)__r110) < 0;
                ctx.Z = __r110 == 0u;
                ctx.C = __r108 >= __r109;
                ctx.V = (int)((__r108 ^ __r109) & (__r108 ^ __r110)) < 0;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += 4;
                    uint __ret2 = ctx.R14;
                    Funcs.static_1_037FD614(ctx);
                    Recomp.TailJump(ctx, __ret2, varOrigLr);
                    return;
                }
                Scheduler.Cycles += 2;
                Scheduler.Cycles += 4;
                ctx.R14 = 58709612u;
                Recomp.PushActiveCall(58709612u);
                Funcs.FUN_037FE598(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58709612u)) return;
            }
            Scheduler.Cycles += 2;
            ctx.R0 = 4294967295u;
            Funcs.FUN_037FD670(ctx);
        }
        
        /// <summary>
        /// Shared epilogue: pops R3-R7 and LR from the six-word frame that the search pushed, and
        /// returns R0 as its callers left it.
        /// </summary>
        public static void FUN_037FD670(RecompContext ctx) {
            Recomp.NoteEntry(58709616u);
            uint varOrigLr = ctx.R14 & 4294967294u;
            Scheduler.Cycles += 6;
            Recomp.NoteBlock(ctx, 58709616u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58709616u);
            uint __addr111 = ctx.R13;
            uint __addr112 = __addr111;
            ctx.R3 = Memory.Read32(__addr112);
            ctx.R4 = Memory.Read32(__addr112 + 4u);
            ctx.R5 = Memory.Read32(__addr112 + 8u);
            ctx.R6 = Memory.Read32(__addr112 + 12u);
            ctx.R7 = Memory.Read32(__addr112 + 16u);
            ctx.R14 = Memory.Read32(__addr112 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr112, 6);
            uint __tmp113 = __addr111 + 24u;
            ctx.R13 = __tmp113;
            uint __call = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(__call, (__call & 1u) != 0);
            if ((__call & 4294967294u) != varOrigLr) {
                // A target inside this epilogue's own few bytes raises a JumpError instead of an
                // indirect jump.
                if ((__call & 4294967294u) - 58709618u < 6u) throw Recomp.JumpError("FUN_037FD670", 58709620u, __call);
                uint __link = ctx.R14;
                Recomp.IndirectJump(ctx, __call);
                Recomp.TailJump(ctx, __link, varOrigLr);
            }
            ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
}
