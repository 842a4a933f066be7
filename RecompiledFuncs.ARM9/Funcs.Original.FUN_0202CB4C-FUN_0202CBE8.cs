/*
 * Three ARM9 Thumb routines run against the emulated registers in RecompContext and emulated
 * memory, adding fetch, jump and transfer costs to Scheduler.Cycles as they go. FUN_0202CB4C
 * stores the record pointer from R1 into the record at R0, first calling a table entry on any
 * object already held at R0+0x10. It then copies fields across and sets a two-bit code in a
 * halfword from a five-bit field. FUN_0202CBC0 adds two three-word vectors into a destination.
 * FUN_0202CBE8 sign-extends two loaded words to 64 bits, passes them to FUN_020185C8, and rounds
 * the 64-bit result down by 12 bits. Each routine pushes registers on the emulated stack and pops
 * them on exit, comparing the popped return address with the caller's to choose between a plain
 * return and a jump.
 */
using System.Runtime.Intrinsics;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;
public static unsafe partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// R0 points to a record and R1 to a second record. R5 and R4 keep the two pointers across
        /// the call because the pop at each exit restores them. The word at R0+0x10 is treated as
        /// an object: when nonzero, the entry at offset 0xC of the table its first word points to
        /// is called with R0 still holding that object. Afterwards R1's pointer replaces it at
        /// R0+0x10, and bits 1..0 of the halfword at R0+4 are rewritten.
        /// </summary>
        public static void FUN_0202CB4C(RecompContext ctx) {
            Recomp.NoteEntry(0x0202CB4C);
            // This is the caller's return address with the Thumb bit cleared. Every exit compares
            // the popped address with it to tell an ordinary return from a jump elsewhere.
            uint returnAddr = (ctx.R14 & ~1u);
            // While a resume is pending, execution re-enters at whichever label address
            // TakePendingResume accepts. This skips the prologue and any work before that address.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0202CB5E)) goto L_0202CB5E;
                if (Recomp.TakePendingResume(0x0202CB8C)) goto L_0202CB8C;
                if (Recomp.TakePendingResume(0x0202CB9A)) goto L_0202CB9A;
                if (Recomp.TakePendingResume(0x0202CBA8)) goto L_0202CBA8;
                if (Recomp.TakePendingResume(0x0202CBB6)) goto L_0202CBB6;
            }
            // Charges the entry block's fetch cost and records the block. Pending scheduler events
            // run here once the cycle count has reached the next event time.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202CB40, 6, true);Recomp.NoteBlock(ctx, 0x0202CB4C);if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202CB4C);
            //0202CB4C push        { r3-r5, lr }
            uint r13 = ctx.R13;
            // push {r3-r5, lr} builds a 16-byte frame with the lowest register at the lowest
            // address. This is the order every exit pops in.
            uint ptr = (r13 - 0x10);
            Memory.Write32(ptr + 0x0, ctx.R3);
            Memory.Write32(ptr + 0x4, ctx.R4);
            Memory.Write32(ptr + 0x8, ctx.R5);
            Memory.Write32(ptr + 0xC, ctx.R14);
            // The four stores count as one sequential burst, so the saving from SequentialSaving
            // is taken off the cycles.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr, 4, true);
            ctx.R13 = r13 - 0x10;
            //0202CB4E mov         r5,r0
            ctx.R5 = ctx.R0;
            //0202CB50 ldr         r0,[r5,#0x10]
            ctx.R0 = Loads.Word(ctx.R5 + 0x10);
            //0202CB52 mov         r4,r1
            ctx.R4 = ctx.R1;
            //0202CB54 cmp         r0,#0x0
            {
                // cmp r0,#0: Z set means the slot at R5+0x10 is empty, and the table call is
                // skipped.
                uint val1 = ctx.R0;
                uint val2 = 0x00000000;
                uint res = val1 - val2;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = val1 >= val2;
                ctx.V = (int)((val1 ^ val2) & (val1 ^ res)) < 0;
            }
            //0202CB56 beq         0x0202CB5E
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202CB5E, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202CB40, 3, true);
            //0202CB58 ldr         r1,[r0,#0x0]
            ctx.R1 = Loads.Word(ctx.R0);
            //0202CB5A ldr         r1,[r1,#0xC]
            ctx.R1 = Loads.Word(ctx.R1 + 0xC);
            // The call target is read from offset 0xC of the table. Bit 0 of the target selects
            // Thumb timing in JumpCycles.
            uint r1_31 = ctx.R1;
            //0202CB5C blx         r1
            ctx.R14 = 0x0202CB5E + 1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(r1_31, (r1_31 & 1u) != 0);
            ctx.R14 = 0x0202CB5E + 1u;
            // Resolves the target address to a function and runs it on the same context. The
            // object pointer is its R0 argument.
            Recomp.LookupFunc(r1_31)(ctx);
            // If an unwind is in progress and cannot resume at this return label, the function
            // leaves at once.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202CB5E)) return;
            }
            // Both the call path and the empty-slot path join here with R4 and R5 unchanged. The
            // block stores R4 at R5+0x10, copies [R4+0x20] to R5+0x14 and [R4+0x18] to R5+0x18,
            // and stores that pointer plus 0xB8 at R5+0x1C. It also clears bit 2 of the halfword
            // at R5+4.
            L_0202CB5E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202CB40, 1, true) + CPUTiming.FetchCycles(0x0202CB60, 16, true) + CPUTiming.FetchCycles(0x0202CB80, 1, true);
            //0202CB5E str         r4,[r5,#0x10]
            Memory.Write32(ctx.R5 + 0x10, ctx.R4);
            //0202CB60 ldr         r0,[r4,#0x20]
            ctx.R0 = Loads.Word(ctx.R4 + 0x20);
            //0202CB62 ldrh        r1,[r5,#0x4]
            ctx.R1 = Loads.Halfword(ctx.R5 + 0x4);
            //0202CB64 str         r0,[r5,#0x14]
            Memory.Write32(ctx.R5 + 0x14, ctx.R0);
            //0202CB66 mov         r0,#0x4
            ctx.R0 = 0x00000004;
            //0202CB68 bic         r1,r0
            ctx.R1 = ctx.R1 & ~ctx.R0;
            //0202CB6A strh        r1,[r5,#0x4]
            Memory.Write16(ctx.R5 + 0x4, (ushort)ctx.R1);
            //0202CB6C ldr         r1,[r4,#0x18]
            ctx.R1 = Loads.Word(ctx.R4 + 0x18);
            //0202CB6E add         r0,r1,#0x0
            ctx.R0 = ctx.R1;
            //0202CB70 str         r1,[r5,#0x18]
            Memory.Write32(ctx.R5 + 0x18, ctx.R1);
            //0202CB72 add         r0,#0xb8
            ctx.R0 = ctx.R0 + 0xB8;
            //0202CB74 add         r1,#0xb8
            ctx.R1 = ctx.R1 + 0xB8;
            //0202CB76 str         r0,[r5,#0x1c]
            Memory.Write32(ctx.R5 + 0x1C, ctx.R0);
            //0202CB78 ldr         r0,[r1,#0x0]
            ctx.R0 = Loads.Word(ctx.R1);
            //0202CB7A lsl         r0,r0,#0x11
            ctx.R0 = ctx.R0 << 17;
            //0202CB7C lsr         r0,r0,#0x1b
            ctx.R0 = ctx.R0 >> 27;
            //0202CB7E cmp         r0,#0x1
            {
                // R0 now holds bits 14..10 of the word at [R4+0x18]+0xB8. Shifting left by 17
                // drops bits 31..15, and shifting right by 27 keeps the five bits that were
                // 14..10. For example, 0x00000C00 << 17 = 0x18000000, and >> 27 gives 3.
                uint val1 = ctx.R0;
                uint val2 = 0x00000001;
                uint res = val1 - val2;
                ctx.Z = res == 0;
                ctx.C = val1 >= val2;
                ctx.V = (int)((val1 ^ val2) & (val1 ^ res)) < 0;
            }
            //0202CB80 beq         0x0202CB8C
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202CB8C, true);
            } else {
                // A field other than 1 is tested against 3 and then 5. Field 1 gives code 1, 3
                // gives code 2, 5 gives code 3, and any other value, 0 included, falls to
                // L_0202CBB6.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202CB80, 2, true);
                //0202CB82 cmp         r0,#0x3
                {
                    uint val1_36 = ctx.R0;
                    uint val2_36 = 0x00000003;
                    uint res_36 = val1_36 - val2_36;
                    ctx.Z = res_36 == 0;
                    ctx.C = val1_36 >= val2_36;
                    ctx.V = (int)((val1_36 ^ val2_36) & (val1_36 ^ res_36)) < 0;
                }
                //0202CB84 beq         0x0202CB9A
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202CB9A, true);
                    goto L_0202CB9A;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202CB80, 2, true);
                //0202CB86 cmp         r0,#0x5
                {
                    uint val1_37 = ctx.R0;
                    uint val2_37 = 0x00000005;
                    uint res_37 = val1_37 - val2_37;
                    ctx.Z = res_37 == 0;
                    ctx.C = val1_37 >= val2_37;
                    ctx.V = (int)((val1_37 ^ val2_37) & (val1_37 ^ res_37)) < 0;
                }
                //0202CB88 beq         0x0202CBA8
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202CBA8, true);
                    goto L_0202CBA8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202CB80, 1, true);
                //0202CB8A b           0x0202CBB6
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202CBB6, true);
                goto L_0202CBB6;
            }
            // Field 1: bic with 3 clears bits 1..0 of the halfword so the OR sets only the new
            // code and leaves other bits alone. For example, 0x00F6 becomes 0x00F4 and then
            // 0x00F5.
            L_0202CB8C:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202CB80, 7, true);
            //0202CB8C ldrh        r1,[r5,#0x4]
            ctx.R1 = Loads.Halfword(ctx.R5 + 0x4);
            //0202CB8E mov         r0,#0x3
            ctx.R0 = 0x00000003;
            //0202CB90 bic         r1,r0
            ctx.R1 = ctx.R1 & ~ctx.R0;
            //0202CB92 mov         r0,#0x1
            ctx.R0 = 0x00000001;
            //0202CB94 orr         r0,r1
            uint r0i_28 = ctx.R0 | ctx.R1;
            ctx.N = (int)r0i_28 < 0;
            ctx.Z = r0i_28 == 0;
            ctx.R0 = r0i_28;
            //0202CB96 strh        r0,[r5,#0x4]
            Memory.Write16(ctx.R5 + 0x4, (ushort)ctx.R0);
            // pop {r3-r5, pc}: restores the saved registers and takes the saved LR as the return
            // target.
            uint r13_53 = ctx.R13;
            uint ptr_53 = r13_53;
            ctx.R3 = Memory.Read32(ptr_53 + 0x0);
            ctx.R4 = Memory.Read32(ptr_53 + 0x4);
            ctx.R5 = Memory.Read32(ptr_53 + 0x8);
            uint function_address_53 = Memory.Read32(ptr_53 + 0xC);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr_53, 4, false);
            ctx.R13 = r13_53 + 0x10;
            Scheduler.Cycles += CPUTiming.JumpCycles(function_address_53, (function_address_53 & 1u) != 0);
            // A popped address different from the caller's is handled in three ways. If it is one
            // of this function's labels, execution continues there. Any other address from
            // 0x0202CB4E to 0x0202CBBF raises JumpError. An address outside that range goes
            // through IndirectJump and then TailJump with the current R14 and the caller's return
            // address.
            if ((function_address_53 & ~1u) != returnAddr) {
                switch (function_address_53 & ~1u) {
                    case 0x0202CB5E: goto L_0202CB5E;
                    case 0x0202CB8C: goto L_0202CB8C;
                    case 0x0202CB9A: goto L_0202CB9A;
                    case 0x0202CBA8: goto L_0202CBA8;
                    case 0x0202CBB6: goto L_0202CBB6;
                }
                if ((function_address_53 & ~1u) >= 0x0202CB4E && (function_address_53 & ~1u) <= 0x0202CBBF) {
                    throw Recomp.JumpError("FUN_0202CB4C", 0x0202CB98, function_address_53);
                }
                {
                    uint returnAddress = ctx.R14;
                    Recomp.IndirectJump(ctx, function_address_53);
                    Recomp.TailJump(ctx, returnAddress, returnAddr);
                }
            }
            // CPSR bit 5 (the Thumb bit) is replaced by bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((function_address_53 & 1u) << 5), 0xFF);
            return;
            // Field 3: bits 1..0 become 10. For example, 0x00F5 becomes 0x00F4 and then 0x00F6.
            L_0202CB9A:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202CB80, 3, true) + CPUTiming.FetchCycles(0x0202CBA0, 4, true);
            //0202CB9A ldrh        r1,[r5,#0x4]
            ctx.R1 = Loads.Halfword(ctx.R5 + 0x4);
            //0202CB9C mov         r0,#0x3
            ctx.R0 = 0x00000003;
            //0202CB9E bic         r1,r0
            ctx.R1 = ctx.R1 & ~ctx.R0;
            //0202CBA0 mov         r0,#0x2
            ctx.R0 = 0x00000002;
            //0202CBA2 orr         r0,r1
            uint r0i_32 = ctx.R0 | ctx.R1;
            ctx.N = (int)r0i_32 < 0;
            ctx.Z = r0i_32 == 0;
            ctx.R0 = r0i_32;
            //0202CBA4 strh        r0,[r5,#0x4]
            Memory.Write16(ctx.R5 + 0x4, (ushort)ctx.R0);
            // This is the same epilogue as the field-1 path; only the address reported to
            // JumpError differs.
            uint r13_54 = ctx.R13;
            uint ptr_54 = r13_54;
            ctx.R3 = Memory.Read32(ptr_54 + 0x0);
            ctx.R4 = Memory.Read32(ptr_54 + 0x4);
            ctx.R5 = Memory.Read32(ptr_54 + 0x8);
            uint function_address_54 = Memory.Read32(ptr_54 + 0xC);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr_54, 4, false);
            ctx.R13 = r13_54 + 0x10;
            Scheduler.Cycles += CPUTiming.JumpCycles(function_address_54, (function_address_54 & 1u) != 0);
            if ((function_address_54 & ~1u) != returnAddr) {
                switch (function_address_54 & ~1u) {
                    case 0x0202CB5E: goto L_0202CB5E;
                    case 0x0202CB8C: goto L_0202CB8C;
                    case 0x0202CB9A: goto L_0202CB9A;
                    case 0x0202CBA8: goto L_0202CBA8;
                    case 0x0202CBB6: goto L_0202CBB6;
                }
                if ((function_address_54 & ~1u) >= 0x0202CB4E && (function_address_54 & ~1u) <= 0x0202CBBF) {
                    throw Recomp.JumpError("FUN_0202CB4C", 0x0202CBA6, function_address_54);
                }
                {
                    uint returnAddress = ctx.R14;
                    Recomp.IndirectJump(ctx, function_address_54);
                    Recomp.TailJump(ctx, returnAddress, returnAddr);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((function_address_54 & 1u) << 5), 0xFF);
            return;
            // Field 5: bits 1..0 become 11. For example, 0x00F4 stays 0x00F4 after the bic and
            // becomes 0x00F7.
            L_0202CBA8:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202CBA0, 7, true);
            //0202CBA8 ldrh        r1,[r5,#0x4]
            ctx.R1 = Loads.Halfword(ctx.R5 + 0x4);
            //0202CBAA mov         r0,#0x3
            ctx.R0 = 0x00000003;
            //0202CBAC bic         r1,r0
            ctx.R1 = ctx.R1 & ~ctx.R0;
            //0202CBAE mov         r0,#0x3
            ctx.R0 = 0x00000003;
            //0202CBB0 orr         r0,r1
            uint r0i_34 = ctx.R0 | ctx.R1;
            ctx.N = (int)r0i_34 < 0;
            ctx.Z = r0i_34 == 0;
            ctx.R0 = r0i_34;
            //0202CBB2 strh        r0,[r5,#0x4]
            Memory.Write16(ctx.R5 + 0x4, (ushort)ctx.R0);
            uint r13_55 = ctx.R13;
            uint ptr_55 = r13_55;
            ctx.R3 = Memory.Read32(ptr_55 + 0x0);
            ctx.R4 = Memory.Read32(ptr_55 + 0x4);
            ctx.R5 = Memory.Read32(ptr_55 + 0x8);
            uint function_address_55 = Memory.Read32(ptr_55 + 0xC);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr_55, 4, false);
            ctx.R13 = r13_55 + 0x10;
            Scheduler.Cycles += CPUTiming.JumpCycles(function_address_55, (function_address_55 & 1u) != 0);
            if ((function_address_55 & ~1u) != returnAddr) {
                switch (function_address_55 & ~1u) {
                    case 0x0202CB5E: goto L_0202CB5E;
                    case 0x0202CB8C: goto L_0202CB8C;
                    case 0x0202CB9A: goto L_0202CB9A;
                    case 0x0202CBA8: goto L_0202CBA8;
                    case 0x0202CBB6: goto L_0202CBB6;
                }
                if ((function_address_55 & ~1u) >= 0x0202CB4E && (function_address_55 & ~1u) <= 0x0202CBBF) {
                    throw Recomp.JumpError("FUN_0202CB4C", 0x0202CBB4, function_address_55);
                }
                {
                    uint returnAddress = ctx.R14;
                    Recomp.IndirectJump(ctx, function_address_55);
                    Recomp.TailJump(ctx, returnAddress, returnAddr);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((function_address_55 & 1u) << 5), 0xFF);
            return;
            // Any other field value: bits 1..0 are cleared and nothing is ORed in, leaving code 0.
            // For example, 0x00F7 becomes 0x00F4.
            L_0202CBB6:
            uint function_address_64;
            // The do/while(false) exists only to give break a target. A plain return breaks to the
            // CPSR update, label targets leave by goto, and an indirect target returns from
            // TailJump and reaches the same update.
            do {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202CBA0, 5, true);
                //0202CBB6 ldrh        r1,[r5,#0x4]
                ctx.R1 = Loads.Halfword(ctx.R5 + 0x4);
                //0202CBB8 mov         r0,#0x3
                ctx.R0 = 0x00000003;
                //0202CBBA bic         r1,r0
                uint r1i_53 = ctx.R1 & ~ctx.R0;
                // bic sets N and Z from the cleared halfword. These are the flags left when the
                // function returns.
                ctx.N = (int)r1i_53 < 0;
                ctx.Z = r1i_53 == 0;
                ctx.R1 = r1i_53;
                //0202CBBC strh        r1,[r5,#0x4]
                Memory.Write16(ctx.R5 + 0x4, (ushort)ctx.R1);
                uint r13_64 = ctx.R13;
                uint ptr_64 = r13_64;
                ctx.R3 = Memory.Read32(ptr_64 + 0x0);
                ctx.R4 = Memory.Read32(ptr_64 + 0x4);
                ctx.R5 = Memory.Read32(ptr_64 + 0x8);
                function_address_64 = Memory.Read32(ptr_64 + 0xC);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr_64, 4, false);
                ctx.R13 = r13_64 + 0x10;
                Scheduler.Cycles += CPUTiming.JumpCycles(function_address_64, (function_address_64 & 1u) != 0);
                if ((function_address_64 & ~1u) == returnAddr) {
                    break;
                }
                switch (function_address_64 & ~1u) {
                    case 0x0202CB5E: goto L_0202CB5E;
                    case 0x0202CB8C: goto L_0202CB8C;
                    case 0x0202CB9A: goto L_0202CB9A;
                    case 0x0202CBA8: goto L_0202CBA8;
                    case 0x0202CBB6: goto L_0202CBB6;
                }
                if ((function_address_64 & ~1u) >= 0x0202CB4E && (function_address_64 & ~1u) <= 0x0202CBBF) {
                    throw Recomp.JumpError("FUN_0202CB4C", 0x0202CBBE, function_address_64);
                }
                uint returnAddress = ctx.R14;
                Recomp.IndirectJump(ctx, function_address_64);
                Recomp.TailJump(ctx, returnAddress, returnAddr);
            } while (false);
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((function_address_64 & 1u) << 5), 0xFF);
        }
        /// <summary>
        /// R1 and R2 point to three-word vectors, and R0 receives their component-wise 32-bit sums.
        /// Every input load happens before the first store to R0's words, so the destination may be
        /// one of the inputs. For example, (1,2,3) + (10,20,30) writes (11,22,33).
        /// </summary>
        public static void FUN_0202CBC0(RecompContext ctx) {
            Recomp.NoteEntry(0x0202CBC0);
            uint returnAddr = (ctx.R14 & ~1u);
            // The body is one block, so its whole fetch cost plus 2 cycles is charged on entry.
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x0202CBC0, 16, true) + CPUTiming.FetchCycles(0x0202CBE0, 4, true);Recomp.NoteBlock(ctx, 0x0202CBC0);if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202CBC0);
            //0202CBC0 push        { r0-r4,lr }
            uint r13_52 = ctx.R13;
            // push {r0-r4, lr}: the slots holding R0-R2 at sp+0..8 are reused as a temporary
            // vector for the three sums.
            uint ptr_52 = (r13_52 - 0x18);
            Memory.Write32(ptr_52 + 0x0, ctx.R0);
            Memory.Write32(ptr_52 + 0x4, ctx.R1);
            Memory.Write32(ptr_52 + 0x8, ctx.R2);
            Memory.Write32(ptr_52 + 0xC, ctx.R3);
            Memory.Write32(ptr_52 + 0x10, ctx.R4);
            Memory.Write32(ptr_52 + 0x14, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr_52, 6, true);
            ctx.R13 = r13_52 - 0x18;
            //0202CBC2 add         r3,r0,#0x0
            ctx.R3 = ctx.R0;
            //0202CBC4 ldr         r4,[r1,#0x0]
            ctx.R4 = Loads.Word(ctx.R1);
            //0202CBC6 ldr         r0,[r2,#0x0]
            ctx.R0 = Loads.Word(ctx.R2);
            //0202CBC8 add         r0,r4,r0
            ctx.R0 = ctx.R4 + ctx.R0;
            //0202CBCA str         r0,[sp,#0x0]
            Memory.Write32(ctx.R13, ctx.R0);
            //0202CBCC ldr         r4,[r1,#0x4]
            ctx.R4 = Loads.Word(ctx.R1 + 0x4);
            //0202CBCE ldr         r0,[r2,#0x4]
            ctx.R0 = Loads.Word(ctx.R2 + 0x4);
            //0202CBD0 ldr         r1,[r1,#0x8]
            ctx.R1 = Loads.Word(ctx.R1 + 0x8);
            //0202CBD2 add         r0,r4,r0
            ctx.R0 = ctx.R4 + ctx.R0;
            //0202CBD4 str         r0,[sp,#0x4]
            Memory.Write32(ctx.R13 + 0x4, ctx.R0);
            //0202CBD6 ldr         r0,[r2,#0x8]
            ctx.R0 = Loads.Word(ctx.R2 + 0x8);
            //0202CBD8 add         r2,sp,#0x0
            ctx.R2 = ctx.R13;
            //0202CBDA add         r0,r1,r0
            {
                // Only the third add sets flags, so N, Z, C and V at return describe the third
                // sum. C marks unsigned wrap: 0xFFFFFFFF + 1 gives 0 with Z and C set.
                uint in1 = ctx.R1;
                uint in2 = ctx.R0;
                uint res = in1 + in2;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < in1;
                ctx.V = (int)((in1 ^ res) & (in2 ^ res)) < 0;
                ctx.R0 = res;
            }
            //0202CBDC str         r0,[sp,#0x8]
            Memory.Write32(ctx.R13 + 0x8, ctx.R0);
            //0202CBDE ldmia       r2!,{r0,r1}
            uint r2_60 = ctx.R2;
            // ldmia and stmia copy the first two sums and advance R2 and R3 by 8. The last word is
            // then copied through the advanced pointers.
            uint ptr_60 = r2_60;
            ctx.R0 = Memory.Read32(ptr_60 + 0x0);
            ctx.R1 = Memory.Read32(ptr_60 + 0x4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr_60, 2, false);
            ctx.R2 = r2_60 + 0x8;
            //0202CBE0 stmia       r3!,{r0,r1}
            uint r3_60 = ctx.R3;
            uint ptr_59 = r3_60;
            Memory.Write32(ptr_59 + 0x0, ctx.R0);
            Memory.Write32(ptr_59 + 0x4, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr_59, 2, true);
            ctx.R3 = r3_60 + 0x8;
            //0202CBE2 ldr         r0,[r2,#0x0]
            ctx.R0 = Loads.Word(ctx.R2);
            //0202CBE4 str         r0,[r3,#0x0]
            Memory.Write32(ctx.R3, ctx.R0);
            // pop {r0-r4, pc}: the saved R0-R2 slots now hold the sums, so R0, R1 and R2 return
            // the three sums instead of their entry values. R3 and R4 get their entry values back.
            uint r13_66 = ctx.R13;
            uint ptr_66 = r13_66;
            ctx.R0 = Memory.Read32(ptr_66 + 0x0);
            ctx.R1 = Memory.Read32(ptr_66 + 0x4);
            ctx.R2 = Memory.Read32(ptr_66 + 0x8);
            ctx.R3 = Memory.Read32(ptr_66 + 0xC);
            ctx.R4 = Memory.Read32(ptr_66 + 0x10);
            uint function_address_66 = Memory.Read32(ptr_66 + 0x14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr_66, 6, false);
            ctx.R13 = r13_66 + 0x18;
            Scheduler.Cycles += CPUTiming.JumpCycles(function_address_66, (function_address_66 & 1u) != 0);
            // This function has no inner labels. So a popped address from 0x0202CBC2 to 0x0202CBE7
            // is always a JumpError, and any other mismatch becomes an indirect tail jump.
            if ((function_address_66 & ~1u) != returnAddr) {
                if ((function_address_66 & ~1u) >= 0x0202CBC2 && (function_address_66 & ~1u) <= 0x0202CBE7) {
                    throw Recomp.JumpError("FUN_0202CBC0", 0x0202CBE6, function_address_66);
                }
                {
                    uint returnAddress = ctx.R14;
                    Recomp.IndirectJump(ctx, function_address_66);
                    Recomp.TailJump(ctx, returnAddress, returnAddr);
                }
            }
            // On a plain return the popped address equals R14 apart from bit 0. The Thumb bit is
            // taken from R14's bit 0.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
        /// <summary>
        /// R0 and R1 point to words a and b. Each word is sign-extended to 64 bits, a into R1:R0
        /// and b into R3:R2, and both are passed to FUN_020185C8. The 64-bit value left in R1:R0
        /// has 0x800 added and is shifted right by 12. Bits 43..12 are returned in R0, and R3 is
        /// restored from the stack.
        /// </summary>
        public static void FUN_0202CBE8(RecompContext ctx) {
            Recomp.NoteEntry(0x0202CBE8);
            uint returnAddr = (ctx.R14 & ~1u);
            // Taking a pending resume at 0x0202CBF8 skips the prologue and the call. The rounding
            // then runs on the registers as they stand.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0202CBF8)) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202CBE0, 8, true);Recomp.NoteBlock(ctx, 0x0202CBE8);if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202CBE8);
                //0202CBE8 push        { r3,lr }
                uint r13_59 = ctx.R13;
                // push {r3, lr} builds an 8-byte frame. R3 is saved because it is overwritten with
                // b's high word.
                uint ptr_59 = (r13_59 - 0x8);
                Memory.Write32(ptr_59 + 0x0, ctx.R3);
                Memory.Write32(ptr_59 + 0x4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr_59, 2, true);
                ctx.R13 = r13_59 - 0x8;
                //0202CBEA add         r2,r1,#0x0
                {
                    // Adding zero leaves res equal to in1, so V is always cleared. R2 becomes a
                    // copy of the pointer in R1.
                    uint in1_39 = ctx.R1;
                    uint in2_39 = 0x00000000;
                    uint res_39 = in1_39 + in2_39;
                    ctx.V = (int)((in1_39 ^ res_39) & (in2_39 ^ res_39)) < 0;
                    ctx.R2 = res_39;
                }
                //0202CBEC ldr         r0,[r0,#0x0]
                ctx.R0 = Loads.Word(ctx.R0);
                //0202CBEE ldr         r2,[r2,#0x0]
                ctx.R2 = Loads.Word(ctx.R2);
                //0202CBF0 asr         r1,r0,#0x1f
                ctx.R1 = (uint)((int)ctx.R0 >> 31);
                //0202CBF2 asr         r3,r2,#0x1f
                uint r3i_39 = (uint)((int)ctx.R2 >> 31);
                // asr #31 turns the sign bit into 0 or 0xFFFFFFFF, the high word of the
                // sign-extended value. For example, b = 0xFFFFFFFB (-5) gives R3 = 0xFFFFFFFF, and
                // b = 5 gives 0. C takes bit 30, the last bit shifted out.
                ctx.N = (int)r3i_39 < 0;
                ctx.Z = r3i_39 == 0;
                ctx.C = (ctx.R2 & (1u << 30)) != 0;
                ctx.R3 = r3i_39;
                //0202CBF4 bl          0x020185C8
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020185C8, false);
                // R14 gets the return label with bit 0 set, marking a Thumb return. PushActiveCall
                // and PopActiveCall bracket the call with that same address.
                ctx.R14 = 0x0202CBF8 + 1u;
                Recomp.PushActiveCall(0x0202CBF8);
                Funcs.FUN_020185C8(ctx);
                Recomp.PopActiveCall();
                // After the call, an unwind that cannot resume at 0x0202CBF8 ends this function
                // here.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202CBF8)) return;
            }
            // R2 becomes 2 << 10 = 0x800, half of 4096, so the 12-bit shift that follows rounds to
            // nearest, with halves rounding up.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202CBE0, 4, true) + CPUTiming.FetchCycles(0x0202CC00, 5, true);
            //0202CBF8 mov         r2,#0x2
            ctx.R2 = 0x00000002;
            //0202CBFA mov         r3,#0x0
            ctx.R3 = 0x00000000;
            //0202CBFC lsl         r2,r2,#0xa
            ctx.R2 = ctx.R2 << 10;
            //0202CBFE add         r0,r0,r2
            uint r0_50 = ctx.R0;
            // C is set when the low word wraps. For example, 0xFFFFF900 + 0x800 = 0x00000100 with
            // C set.
            uint r0i_50 = ctx.R0 + ctx.R2;
            ctx.C = r0i_50 < r0_50;
            ctx.R0 = r0i_50;
            //0202CC00 adc         r1,r3
            uint r1_50 = ctx.R1;
            // R3 is 0, so adc adds only the carry and moves the low word's overflow into the high
            // word.
            uint r1i_50 = ctx.R1 + ctx.R3 + (uint)(ctx.C ? 1u : 0u);
            ctx.V = (int)((r1_50 ^ r1i_50) & (ctx.R3 ^ r1i_50)) < 0;
            ctx.R1 = r1i_50;
            //0202CC02 lsl         r1,r1,#0x14
            ctx.R1 = ctx.R1 << 20;
            //0202CC04 lsr         r0,r0,#0xc
            uint r0_51 = ctx.R0;
            // lsr #12 of the low word ORed with lsl #20 of the high word forms bits 43..12 of the
            // 64-bit sum. For example, 0x1800 (6144) becomes 0x2000 and gives 2, while 0x17FF
            // becomes 0x1FFF and gives 1. C takes bit 11, the last bit shifted out.
            uint r0i_51 = ctx.R0 >> 12;
            ctx.C = (r0_51 & (1u << 11)) != 0;
            ctx.R0 = r0i_51;
            //0202CC06 orr         r0,r1
            uint r0i_52 = ctx.R0 | ctx.R1;
            ctx.N = (int)r0i_52 < 0;
            ctx.Z = r0i_52 == 0;
            ctx.R0 = r0i_52;
            // pop {r3, pc}: restores R3 and takes the saved LR as the return target.
            uint r13_67 = ctx.R13;
            uint ptr_67 = r13_67;
            ctx.R3 = Memory.Read32(ptr_67 + 0x0);
            uint function_address_67 = Memory.Read32(ptr_67 + 0x4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr_67, 2, false);
            ctx.R13 = r13_67 + 0x8;
            Scheduler.Cycles += CPUTiming.JumpCycles(function_address_67, (function_address_67 & 1u) != 0);
            // A mismatched return from 0x0202CBEA to 0x0202CC09 raises JumpError. Any other
            // mismatch becomes an indirect tail jump.
            if ((function_address_67 & ~1u) != returnAddr) {
                if ((function_address_67 & ~1u) >= 0x0202CBEA && (function_address_67 & ~1u) <= 0x0202CC09) {
                    throw Recomp.JumpError("FUN_0202CBE8", 0x0202CC08, function_address_67);
                }
                {
                    uint returnAddress = ctx.R14;
                    Recomp.IndirectJump(ctx, function_address_67);
                    Recomp.TailJump(ctx, returnAddress, returnAddr);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((function_address_67 & 1u) << 5), 0xFF);
        }
    }
}
