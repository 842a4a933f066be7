/*
 * Runs one ARM routine against a RecompContext. It saves R3–R7 and R14 on the emulated stack,
 * branches on whether R0 and then R1 are zero, and calls a chain of helpers plus two routines
 * fetched from a pointer table in memory. It then restores the saved registers and returns.
 * Registers and flags live in ctx, data in Memory, and Scheduler.Cycles grows at each step. Each
 * call is followed by an IsUnwinding check. The resume table at entry lets a re-entry continue
 * just after a given call.
 */
using System.Runtime;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using NTRModern.ARM9;

#pragma warning disable SYSLIB5001, CS0163

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {

        public static void FUN_0205C15C(RecompContext ctx) {
            Recomp.NoteEntry(33931612u);
            // Bit 0 is masked off so a Thumb return address compares equal to the same address
            // with the bit clear. All three epilogues compare the popped return address against
            // this value to choose between a plain return and a dispatch.
            uint returnAddr0 = ctx.R14 & 0xFFFFFFFEu;
            // On re-entry, each TakePendingResume value is tested in turn, and the first match
            // jumps to the label just after that call. This skips the prologue, so the epilogues
            // read the six-word frame at whatever ctx.R13 holds on re-entry.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33931622u)) {
                    goto l_0205c166_label_0;
                }
                if (Recomp.TakePendingResume(33931628u)) {
                    goto l_0205c16c_label_1;
                }
                if (Recomp.TakePendingResume(33931630u)) {
                    goto l_0205c16e_label_2;
                }
                if (Recomp.TakePendingResume(33931644u)) {
                    goto l_0205c17c_label_3;
                }
                if (Recomp.TakePendingResume(33931670u)) {
                    goto l_0205c196_label_4;
                }
                if (Recomp.TakePendingResume(33931682u)) {
                    goto l_0205c1a2_label_5;
                }
                if (Recomp.TakePendingResume(33931688u)) {
                    goto l_0205c1a8_label_6;
                }
                if (Recomp.TakePendingResume(33931696u)) {
                    goto l_0205c1b0_label_7;
                }
                if (Recomp.TakePendingResume(33931708u)) {
                    goto l_0205c1bc_label_8;
                }
                if (Recomp.TakePendingResume(33931710u)) {
                    goto l_0205c1be_label_9;
                }
                if (Recomp.TakePendingResume(33931724u)) {
                    goto l_0205c1cc_label_10;
                }
                if (Recomp.TakePendingResume(33931734u)) {
                    goto l_0205c1d6_label_11;
                }
                if (Recomp.TakePendingResume(33931740u)) {
                    goto l_0205c1dc_label_12;
                }
            }
            // Charges the fetch cost of the first instructions before any work is done. When the
            // total reaches Scheduler.NextEvent, pending events run first.
            Scheduler.Cycles += CPUTiming.FetchCycles(33931584u, 2, true) + CPUTiming.FetchCycles(33931616u, 1, true);
            Recomp.NoteBlock(ctx, 33931612u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 33931612u);
            }
            // Prologue pushes six words below the stack pointer, lowest address first. For
            // example, with R13 = 4096, R3 lands at 4072 and R14 at 4092, and R13 becomes 4072.
            uint r13_0 = ctx.R13;
            uint ptr_0 = r13_0 - 24u;
            Memory.Write32(ptr_0, ctx.R3);
            Memory.Write32(ptr_0 + 4u, ctx.R4);
            Memory.Write32(ptr_0 + 8u, ctx.R5);
            Memory.Write32(ptr_0 + 12u, ctx.R6);
            Memory.Write32(ptr_0 + 16u, ctx.R7);
            Memory.Write32(ptr_0 + 20u, ctx.R14);
            // The charge for the six stores is lowered by the sequential-access saving that
            // CPUTiming computes for a six-word burst starting at ptr_0.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr_0, 6, true);
            ctx.R13 = r13_0 - 24u;
            // Compares R0 with zero as CMP does. Because the second operand is 0, C is always set
            // and V always clear (r0 ^ 0 equals r0 and r0 ^ r3 is 0), so only Z and N carry
            // information.
            uint r0_1 = ctx.R0;
            uint val2_1 = 0u;
            uint r3_6 = r0_1 - val2_1;
            ctx.N = (int)r3_6 < 0;
            ctx.Z = r3_6 == 0u;
            ctx.C = r0_1 >= val2_1;
            ctx.V = (int)((r0_1 ^ val2_1) & (r0_1 ^ r3_6)) < 0;
            // When R0 is zero, the calls to FUN_0205BFBC and FUN_0202489C are skipped and control
            // goes straight to the R1 test.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33931630u, true);
                goto l_0205c16e_label_2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33931616u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33931196u, true);
            // The link value is one above the resume address. Its set bit 0 marks a Thumb return,
            // and the epilogue later copies that bit into CPSR bit 5.
            ctx.R14 = 33931623u;
            Recomp.PushActiveCall(33931622u);
            FUN_0205BFBC(ctx);
            Recomp.PopActiveCall();
            // While unwinding, this returns at once unless TryResumeAt claims this call site. R13
            // is not restored on that path, so the pushed frame stays on the emulated stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33931622u)) {
                return;
            }
            l_0205c166_label_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33931616u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33931744u);
            // Only the literal-load cost is charged. R0 receives the fixed value directly and
            // Memory is not read for it.
            ctx.R0 = 35242512u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33704092u, true);
            ctx.R14 = 33931629u;
            Recomp.PushActiveCall(33931628u);
            FUN_0202489C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33931628u)) {
                return;
            }
            l_0205c16c_label_1:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33931616u, 1, true);
            // The first epilogue pops R3–R7 and the return address into raw_1, then moves R13 back
            // up by 24 to where it stood before the prologue.
            uint r13_1 = ctx.R13;
            uint ptr_1 = r13_1;
            ctx.R3 = Memory.Read32(ptr_1);
            ctx.R4 = Memory.Read32(ptr_1 + 4u);
            ctx.R5 = Memory.Read32(ptr_1 + 8u);
            ctx.R6 = Memory.Read32(ptr_1 + 12u);
            ctx.R7 = Memory.Read32(ptr_1 + 16u);
            uint raw_1 = Memory.Read32(ptr_1 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr_1, 6, false);
            ctx.R13 = r13_1 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(raw_1, (raw_1 & 1u) != 0u);
            // When the popped address is not the caller's, it is dispatched. An address matching a
            // local label jumps there. Any other address in the 150-byte range starting at
            // 33931614 throws JumpError. Anything outside that range goes to IndirectJump and then
            // TailJump with the current R14.
            if ((raw_1 & 0xFFFFFFFEu) != returnAddr0) {
                uint uVar__0;
                switch (raw_1 & 0xFFFFFFFEu) {
                    case 33931630: goto l_0205c16e_label_2;
                    case 33931682: goto l_0205c1a2_label_5;
                    case 33931710: goto l_0205c1be_label_9;
                    case 33931724: goto l_0205c1cc_label_10;
                    case 33931740: goto l_0205c1dc_label_12;
                }
                // Unsigned subtraction makes this a range check. Addresses below 33931614 wrap to
                // huge values, so only 33931614 through 33931763 throw.
                if ((raw_1 & 0xFFFFFFFEu) - 33931614u < 150u) {
                    throw Recomp.JumpError("FUN_0205C15C", 33931628u, raw_1);
                }
                uVar__0 = ctx.R14;
                Recomp.IndirectJump(ctx, raw_1);
                Recomp.TailJump(ctx, uVar__0, returnAddr0);
            }
            // Clears CPSR bit 5 (the Thumb bit) and sets it from bit 0 of the return address.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (raw_1 & 1u) << 5, 0xFF);
            return;
            l_0205c16e_label_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33931616u, 2, true);
            // Tests R1 like a CMP with zero. When it is zero, the whole block that calls
            // FUN_0205C0EC is skipped and the indirect call at label 9 runs instead.
            uint r1_5 = ctx.R1;
            uint val2_3 = 0u;
            uint sub_1 = r1_5 - val2_3;
            ctx.Z = sub_1 == 0u;
            ctx.C = r1_5 >= val2_3;
            ctx.V = (int)((r1_5 ^ val2_3) & (r1_5 ^ sub_1)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33931710u, true);
                goto l_0205c1be_label_9;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33931616u, 5, true);
            // Sets up the arguments R0 = 1 and R1 = 0. R4 is also cleared, and the code below
            // reuses R4 after the calls as a zero to store and to pass as an argument.
            ctx.R0 = 1u;
            ctx.R1 = 0u;
            uint r4_4 = 0u;
            ctx.N = (int)r4_4 < 0;
            ctx.Z = r4_4 == 0u;
            ctx.R4 = r4_4;
            Scheduler.Cycles += CPUTiming.JumpCycles(33931500u, true);
            ctx.R14 = 33931645u;
            Recomp.PushActiveCall(33931644u);
            FUN_0205C0EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33931644u)) {
                return;
            }
            l_0205c17c_label_3:
            Scheduler.Cycles += CPUTiming.FetchCycles(33931616u, 2, true);
            // When FUN_0205C0EC returns zero in R0, everything else is skipped and control goes to
            // the final epilogue at label 12.
            uint r0_7 = ctx.R0;
            uint val2_6 = 0u;
            uint r3_14 = r0_7 - val2_6;
            ctx.N = (int)r3_14 < 0;
            ctx.Z = r3_14 == 0u;
            ctx.C = r0_7 >= val2_6;
            ctx.V = (int)((r0_7 ^ val2_6) & (r0_7 ^ r3_14)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33931740u, true);
                goto l_0205c1dc_label_12;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33931648u, 11, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33931748u);
            ctx.R0 = 35250668u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33931752u);
            ctx.R6 = 35242104u;
            // R5 takes the word stored at the address in R0; R6 and R7 are fixed base addresses.
            // The halfwords at R6 + 8, R6 + 14 and R6 + 12 are then set from R4, which is zero on
            // this path.
            ctx.R5 = Word(ctx.R0);
            Memory.Write16(ctx.R6 + 8u, (ushort)ctx.R4);
            Memory.Write16(ctx.R6 + 14u, (ushort)ctx.R4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33931756u);
            ctx.R7 = 34741492u;
            Memory.Write16(ctx.R6 + 12u, (ushort)ctx.R4);
            ctx.R0 = Word(ctx.R7 + 36u);
            // Adds 48 to R5 with ADDS flags. C is set only on unsigned wrap: for example,
            // 4294967290 + 48 gives 42 with C set.
            uint r5_5 = ctx.R5;
            uint val2_8 = 48u;
            uint r5_6 = r5_5 + val2_8;
            ctx.N = (int)r5_6 < 0;
            ctx.Z = r5_6 == 0u;
            ctx.C = r5_6 < r5_5;
            ctx.V = (int)((r5_5 ^ r5_6) & (val2_8 ^ r5_6)) < 0;
            ctx.R5 = r5_6;
            Scheduler.Cycles += CPUTiming.JumpCycles(33706264u, true);
            ctx.R14 = 33931671u;
            Recomp.PushActiveCall(33931670u);
            FUN_02025118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33931670u)) {
                return;
            }
            l_0205c196_label_4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33931648u, 5, true) + CPUTiming.FetchCycles(33931680u, 1, true);
            // Follows a pointer chain: R0 = word at (word at R7 + 36) + 20, then R2 = word at
            // (word at R0) + 12. R1 is a copy of R4.
            ctx.R0 = Word(ctx.R7 + 36u);
            uint r4_14 = ctx.R4;
            uint val2_11 = 0u;
            uint r1_6 = r4_14 + val2_11;
            ctx.N = (int)r1_6 < 0;
            ctx.Z = r1_6 == 0u;
            ctx.C = r1_6 < r4_14;
            ctx.V = (int)((r4_14 ^ r1_6) & (val2_11 ^ r1_6)) < 0;
            ctx.R1 = r1_6;
            ctx.R0 = Word(ctx.R0 + 20u);
            ctx.R2 = Word(ctx.R0);
            ctx.R2 = Word(ctx.R2 + 12u);
            uint ptr_3 = ctx.R2;
            ctx.R14 = 33931683u;
            // The call target comes from memory. It is costed from its own address and Thumb bit,
            // resolved through LookupFunc, and, unlike the direct calls, is not wrapped in
            // PushActiveCall/PopActiveCall.
            Scheduler.Cycles += CPUTiming.JumpCycles(ptr_3, (ptr_3 & 1u) != 0u);
            ctx.R14 = 33931683u;
            Recomp.LookupFunc(ptr_3)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33931682u)) {
                return;
            }
            l_0205c1a2_label_5:
            Scheduler.Cycles += CPUTiming.FetchCycles(33931680u, 3, true);
            // Passes 144 in R0 to FUN_020586F0 and sets N and Z from that value, as a MOVS does.
            uint r0_15 = 144u;
            ctx.N = (int)r0_15 < 0;
            ctx.Z = r0_15 == 0u;
            ctx.R0 = r0_15;
            Scheduler.Cycles += CPUTiming.JumpCycles(33916656u, true);
            ctx.R14 = 33931689u;
            Recomp.PushActiveCall(33931688u);
            FUN_020586F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33931688u)) {
                return;
            }
            l_0205c1a8_label_6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33931680u, 4, true);
            // Calls FUN_0206A638 with the pointer computed earlier (R5, already offset by 48) in
            // R0 and R4's value in R1.
            ctx.R0 = ctx.R5;
            uint r4_20 = ctx.R4;
            uint val2_17 = 0u;
            uint r1_10 = r4_20 + val2_17;
            ctx.N = (int)r1_10 < 0;
            ctx.Z = r1_10 == 0u;
            ctx.C = r1_10 < r4_20;
            ctx.V = (int)((r4_20 ^ r1_10) & (val2_17 ^ r1_10)) < 0;
            ctx.R1 = r1_10;
            Scheduler.Cycles += CPUTiming.JumpCycles(33990200u, true);
            ctx.R14 = 33931697u;
            Recomp.PushActiveCall(33931696u);
            FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33931696u)) {
                return;
            }
            l_0205c1b0_label_7:
            Scheduler.Cycles += CPUTiming.FetchCycles(33931680u, 3, true);
            // Reads the byte at the R6 base. If it is zero, FUN_0205C6E0 is skipped and the
            // routine goes to the final epilogue. Otherwise that function is called with R4's
            // value in R0.
            ctx.R0 = Memory.Read8(ctx.R6);
            uint r0_19 = ctx.R0;
            uint val2_20 = 0u;
            uint r3_31 = r0_19 - val2_20;
            ctx.N = (int)r3_31 < 0;
            ctx.Z = r3_31 == 0u;
            ctx.C = r0_19 >= val2_20;
            ctx.V = (int)((r0_19 ^ val2_20) & (r0_19 ^ r3_31)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33931740u, true);
                goto l_0205c1dc_label_12;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33931680u, 3, true);
            uint r0_20 = ctx.R4;
            uint val2_21 = 0u;
            uint r0_21 = r0_20 + val2_21;
            ctx.N = (int)r0_21 < 0;
            ctx.Z = r0_21 == 0u;
            ctx.C = r0_21 < r0_20;
            ctx.V = (int)((r0_20 ^ r0_21) & (val2_21 ^ r0_21)) < 0;
            ctx.R0 = r0_21;
            Scheduler.Cycles += CPUTiming.JumpCycles(33933024u, true);
            ctx.R14 = 33931709u;
            Recomp.PushActiveCall(33931708u);
            FUN_0205C6E0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33931708u)) {
                return;
            }
            l_0205c1bc_label_8:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33931680u, 1, true);
            // Second epilogue, identical to the first except that JumpError reports 33931708 as
            // the site.
            uint r13_12 = ctx.R13;
            uint ptr_12 = r13_12;
            ctx.R3 = Memory.Read32(ptr_12);
            ctx.R4 = Memory.Read32(ptr_12 + 4u);
            ctx.R5 = Memory.Read32(ptr_12 + 8u);
            ctx.R6 = Memory.Read32(ptr_12 + 12u);
            ctx.R7 = Memory.Read32(ptr_12 + 16u);
            uint raw_5 = Memory.Read32(ptr_12 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr_12, 6, false);
            ctx.R13 = r13_12 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(raw_5, (raw_5 & 1u) != 0u);
            if ((raw_5 & 0xFFFFFFFEu) != returnAddr0) {
                uint uVar__2;
                switch (raw_5 & 0xFFFFFFFEu) {
                    case 33931630: goto l_0205c16e_label_2;
                    case 33931682: goto l_0205c1a2_label_5;
                    case 33931710: goto l_0205c1be_label_9;
                    case 33931724: goto l_0205c1cc_label_10;
                    case 33931740: goto l_0205c1dc_label_12;
                }
                if ((raw_5 & 0xFFFFFFFEu) - 33931614u < 150u) {
                    throw Recomp.JumpError("FUN_0205C15C", 33931708u, raw_5);
                }
                uVar__2 = ctx.R14;
                Recomp.IndirectJump(ctx, raw_5);
                Recomp.TailJump(ctx, uVar__2, returnAddr0);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (raw_5 & 1u) << 5, 0xFF);
            return;
            l_0205c1be_label_9:
            Scheduler.Cycles += CPUTiming.FetchCycles(33931680u, 1, true) + CPUTiming.FetchCycles(33931712u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33931756u);
            ctx.R0 = 34741492u;
            uint r1_14 = 0u;
            ctx.N = (int)r1_14 < 0;
            ctx.Z = r1_14 == 0u;
            ctx.R1 = r1_14;
            ctx.R0 = Word(ctx.R0 + 36u);
            ctx.R0 = Word(ctx.R0 + 20u);
            ctx.R2 = Word(ctx.R0);
            ctx.R2 = Word(ctx.R2 + 12u);
            uint ptr_15 = ctx.R2;
            ctx.R14 = 33931725u;
            Scheduler.Cycles += CPUTiming.JumpCycles(ptr_15, (ptr_15 & 1u) != 0u);
            ctx.R14 = 33931725u;
            Recomp.LookupFunc(ptr_15)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33931724u)) {
                return;
            }
            l_0205c1cc_label_10:
            Scheduler.Cycles += CPUTiming.FetchCycles(33931712u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33931744u);
            // Calls FUN_020247D8 with a fixed address in R0, 2 in R1 and 0 in R2.
            ctx.R0 = 35242512u;
            ctx.R1 = 2u;
            uint r2_21 = 0u;
            ctx.N = (int)r2_21 < 0;
            ctx.Z = r2_21 == 0u;
            ctx.R2 = r2_21;
            Scheduler.Cycles += CPUTiming.JumpCycles(33703896u, true);
            ctx.R14 = 33931735u;
            Recomp.PushActiveCall(33931734u);
            FUN_020247D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33931734u)) {
                return;
            }
            l_0205c1d6_label_11:
            Scheduler.Cycles += CPUTiming.FetchCycles(33931712u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33931760u);
            // Stores the byte 1 at offset 16 from a fixed address, then falls through into the
            // final epilogue.
            ctx.R0 = 35242520u;
            uint r1_17 = 1u;
            ctx.N = (int)r1_17 < 0;
            ctx.Z = r1_17 == 0u;
            ctx.R1 = r1_17;
            Memory.Write8(ctx.R0 + 16u, (byte)ctx.R1);
            l_0205c1dc_label_12: ;
            uint r13_15;
            uint ptr_16;
            uint raw_8;
            // The final epilogue runs as a loop. If the popped return address is label 12 itself,
            // it pops another frame and tries again. The switch omits that case because the loop
            // condition handles it.
            do {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33931712u, 1, true);
                r13_15 = ctx.R13;
                ptr_16 = r13_15;
                ctx.R3 = Memory.Read32(ptr_16);
                ctx.R4 = Memory.Read32(ptr_16 + 4u);
                ctx.R5 = Memory.Read32(ptr_16 + 8u);
                ctx.R6 = Memory.Read32(ptr_16 + 12u);
                ctx.R7 = Memory.Read32(ptr_16 + 16u);
                raw_8 = Memory.Read32(ptr_16 + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr_16, 6, false);
                ctx.R13 = r13_15 + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(raw_8, (raw_8 & 1u) != 0u);
                // A popped address that matches the caller's leaves the loop and finishes by
                // copying bit 0 of raw_8 into the Thumb bit.
                if ((raw_8 & 0xFFFFFFFEu) == returnAddr0) {
                    goto l_0205c1e0_label_13;
                }
                switch (raw_8 & 0xFFFFFFFEu) {
                    case 33931630: goto l_0205c16e_label_2;
                    case 33931682: goto l_0205c1a2_label_5;
                    case 33931710: goto l_0205c1be_label_9;
                    case 33931724: goto l_0205c1cc_label_10;
                }
            } while ((raw_8 & 0xFFFFFFFEu) == 33931740u);
            // Addresses that fall through both the loop and the switch get the same range check as
            // the other epilogues, with 33931740 reported as the site.
            if ((raw_8 & 0xFFFFFFFEu) - 33931614u < 150u) {
                throw Recomp.JumpError("FUN_0205C15C", 33931740u, raw_8);
            }
            // After IndirectJump and TailJump return, control falls through to label 13, so CPSR
            // bit 5 is still updated from bit 0 of raw_8.
            uint uVar__3 = ctx.R14;
            Recomp.IndirectJump(ctx, raw_8);
            Recomp.TailJump(ctx, uVar__3, returnAddr0);
            l_0205c1e0_label_13:
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (raw_8 & 1u) << 5, 0xFF);
        }
    }
}
