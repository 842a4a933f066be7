/*
 * Runs four Thumb routines against a shared RecompContext, reading and writing guest registers,
 * flags and memory through Loads and Memory. Each step adds fetch, jump and load costs to
 * Scheduler.Cycles, and pending events are serviced once Cycles reaches NextEvent. FUN_0205EA98
 * detaches a node from a two-ended chain, and FUN_0205EAEC sets or clears bit 1 of a 16-byte entry
 * in the halfword table at 0x0219C49C. FUN_0205EB14 reads bit 0 of that same entry and, when it is
 * set, makes calls through per-index object pointers; FUN_0205EB68 returns at once. The first
 * three can restart at a labelled address when Recomp holds a pending resume, and all four end by
 * comparing the guest return target with the _tailReturn captured at entry: a match returns to the
 * C# caller, an internal block start re-enters that block, and anything else goes through
 * IndirectJump and TailJump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Treats R0 as a node whose words at +4, +8 and +12 hold an owner pointer and two
        /// neighbour links, and detaches it. The owner's +12 word is decremented and the neighbours
        /// are linked to each other; when the node sat at either end, the owner's +4 or +8 end
        /// pointer is moved instead. Finally the node's three words are zeroed. A node whose +4
        /// word is already zero is left untouched.
        /// </summary>
        public static void FUN_0205EA98(RecompContext ctx) {
            Recomp.NoteEntry(0x0205EA98);

            // LR is about to become whatever the epilogue returns to — save it
            // to mask the function's own return address off any later captures.
            var _tailReturn = ctx.R14 & ~1u;

            // When a resume is pending, control jumps to the block whose start address matches
            // instead of running from the top; each TakePendingResume call tests one labelled
            // address.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0205EAB0)) goto L_2_78;
                if (Recomp.TakePendingResume(0x0205EAC2)) goto L_2_102;
                if (Recomp.TakePendingResume(0x0205EACE)) goto L_2_110;
                if (Recomp.TakePendingResume(0x0205EAE0)) goto L_2_140;
                if (Recomp.TakePendingResume(0x0205EAE8)) goto L_2_148;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205EA80, 3, thumb: true);
            Recomp.NoteBlock(ctx, 0x0205EA98);
            // Pending scheduler events are serviced here, before this block touches guest memory.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0205EA98);
            ctx.R2 = Loads.Word(ctx.R0 + 4); // ldr r2, [r0, #4]
            var temp97 = ctx.R2;
            var temp98 = 0u;
            // cmp r2, #0 computes all four flags; they live in the context as guest state, so they
            // are kept even though only Z decides the branch.
            var temp99 = temp97 - temp98;
            ctx.N = (int)temp99 < 0;
            ctx.Z = temp99 == 0;
            ctx.C = temp97 >= temp98;
            ctx.V = (int)((temp97 ^ temp98) & (temp97 ^ temp99)) < 0;
            // A zero owner pointer means there is nothing to detach, so control goes straight to
            // the return.
            if (ctx.Z) { // beq (Z=1)
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205EAE8, thumb: true);
                goto L_2_148;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205EA80, 1, thumb: true) + CPUTiming.FetchCycles(0x0205EAA0, 5, thumb: true);
            ctx.R1 = Loads.Word(ctx.R2 + 12); // ldr r1, [r2, #12]
            // The owner's +12 word is decremented once per detach, before any link changes.
            ctx.R1 = ctx.R1 - 1;
            Memory.Write32(ctx.R2 + 12, ctx.R1); // str r1, [r2, #12]
            ctx.R2 = Loads.Word(ctx.R0 + 8); // ldr r2, [r0, #8]
            var temp101 = ctx.R2;
            ctx.Z = temp101 == 0;
            // R2 is the node's +8 neighbour. With none, the owner's +4 end pointer must move
            // (L_2_78); otherwise that neighbour's +12 link takes the node's +12 value.
            if (ctx.Z) { // beq (Z=1)
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205EAB0, thumb: true);
            }
            else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205EAA0, 3, thumb: true);
            ctx.R1 = Loads.Word(ctx.R0 + 12); // ldr r1, [r0, #12]
            Memory.Write32(ctx.R2 + 12, ctx.R1); // str r1, [r2, #12]
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205EAC2, thumb: true);
            goto L_2_102;
            }
            // The node was at the +4 end: the owner's +4 pointer becomes the node's +12 neighbour,
            // and if that neighbour exists its +8 link is cleared so it becomes the new end.
            L_2_78:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205EAA0, 7, thumb: true);
            ctx.R2 = Loads.Word(ctx.R0 + 12); // ldr r2, [r0, #12]
            ctx.R1 = Loads.Word(ctx.R0 + 4); // ldr r1, [r0, #4]
            Memory.Write32(ctx.R1 + 4, ctx.R2); // str r2, [r1, #4]
            ctx.R1 = Loads.Word(ctx.R0 + 4); // ldr r1, [r0, #4]
            ctx.R2 = Loads.Word(ctx.R1 + 4); // ldr r2, [r1, #4]
            var temp103 = ctx.R2;
            ctx.Z = temp103 == 0;
            if (ctx.Z) { // beq (Z=1)
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205EAC2, thumb: true);
            }
            else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205EAA0, 1, thumb: true) + CPUTiming.FetchCycles(0x0205EAC0, 1, thumb: true);
            ctx.R1 = 0;
            Memory.Write32(ctx.R2 + 8, ctx.R1); // str r1, [r2, #8]
            }
            // Mirror case for the other side: if the node has a +12 neighbour, that neighbour's +8
            // link takes the node's +8 value and the owner is not touched.
            L_2_102:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205EAC0, 3, thumb: true);
            ctx.R2 = Loads.Word(ctx.R0 + 12); // ldr r2, [r0, #12]
            var temp105 = ctx.R2;
            var temp106 = 0u;
            var temp107 = temp105 - temp106;
            ctx.Z = temp107 == 0;
            ctx.C = temp105 >= temp106;
            ctx.V = (int)((temp105 ^ temp106) & (temp105 ^ temp107)) < 0;
            if (ctx.Z) { // beq (Z=1)
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205EACE, thumb: true);
            }
            else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205EAC0, 3, thumb: true);
            ctx.R1 = Loads.Word(ctx.R0 + 8); // ldr r1, [r0, #8]
            Memory.Write32(ctx.R2 + 8, ctx.R1); // str r1, [r2, #8]
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205EAE0, thumb: true);
            goto L_2_140;
            }
            // The node was at the +12 end: the owner's +8 pointer becomes the node's +8 neighbour,
            // whose +12 link is then cleared if it exists.
            L_2_110:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205EAC0, 7, thumb: true);
            ctx.R2 = Loads.Word(ctx.R0 + 8); // ldr r2, [r0, #8]
            ctx.R1 = Loads.Word(ctx.R0 + 4); // ldr r1, [r0, #4]
            Memory.Write32(ctx.R1 + 8, ctx.R2); // str r2, [r1, #8]
            ctx.R1 = Loads.Word(ctx.R0 + 4); // ldr r1, [r0, #4]
            ctx.R2 = Loads.Word(ctx.R1 + 8); // ldr r2, [r1, #8]
            var temp109 = ctx.R2;
            var temp110 = 0u;
            var temp111 = temp109 - temp110;
            ctx.Z = temp111 == 0;
            ctx.C = temp109 >= temp110;
            ctx.V = (int)((temp109 ^ temp110) & (temp109 ^ temp111)) < 0;
            if (ctx.Z) { // beq (Z=1)
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205EAE0, thumb: true);
            }
            else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205EAC0, 2, thumb: true);
            ctx.R1 = 0;
            Memory.Write32(ctx.R2 + 12, ctx.R1); // str r1, [r2, #12]
            }
            // movs r1, #0 also sets N and Z. The zero then clears the node's owner and both links,
            // so the node no longer refers to the structure it left.
            L_2_140:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205EAE0, 4, thumb: true);
            var temp112 = 0u;
            ctx.N = (int)temp112 < 0;
            ctx.Z = temp112 == 0;
            ctx.R1 = temp112;
            Memory.Write32(ctx.R0 + 4, ctx.R1); // str r1, [r0, #4]
            Memory.Write32(ctx.R0 + 8, ctx.R1); // str r1, [r0, #8]
            Memory.Write32(ctx.R0 + 12, ctx.R1); // str r1, [r0, #12]
            // bx lr. A target equal to _tailReturn is the normal return to the C# caller. A target
            // matching a block start inside this function re-enters that block, and 0x0205EAE8
            // loops back to this return.
            L_2_148:
            do {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205EAE0, 1, thumb: true);
                var temp63 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(temp63, (temp63 & 1) != 0);
                if ((temp63 & ~1u) == _tailReturn) break;
                switch (temp63 & ~1u) {
                    case 0x0205EAB0: goto L_2_78;
                    case 0x0205EAC2: goto L_2_102;
                    case 0x0205EACE: goto L_2_110;
                    case 0x0205EAE0: goto L_2_140;
                    case 0x0205EAE8: continue;
                }
                // Unsigned subtraction folds the range test into one compare. Any target from
                // 0x0205EA9A to 0x0205EAE9 that is not a listed block start lands mid-code and
                // throws. Addresses below the base wrap to huge values and pass the check.
                if ((temp63 & ~1u) - 0x0205EA9Au < 80) throw Recomp.JumpError("FUN_0205EA98", 0x0205EAE8, temp63);
                // R14 is captured before IndirectJump, so TailJump receives the link value as it
                // stood when control left this function.
                var temp64 = ctx.R14;
                Recomp.IndirectJump(ctx, temp63);
                Recomp.TailJump(ctx, temp64, _tailReturn);
                break;
            } while (true);
            // Bit 5 of CPSR is rewritten from bit 0 of R14, so a return address with bit 0 set
            // leaves the context in Thumb state and a clear bit leaves it in ARM state.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xff);
            return;
        }

        /// <summary>
        /// Sets bit 1 of the halfword at 0x0219C49C + R0*16 when R1 is zero and clears it
        /// otherwise, leaving the other bits as read. For example, R0 = 3 and R1 = 0 give offset 48
        /// and address 0x0219C4CC; bit 1 is cleared and then 2 is ORed in.
        /// </summary>
        public static void FUN_0205EAEC(RecompContext ctx) {
            Recomp.NoteEntry(0x0205EAEC);

            // LR is about to become whatever the epilogue returns to — save it
            // to mask the function's own return address off any later captures.
            var _tailReturn = ctx.R14 & ~1u;

            // The only resume point is 0x0205EAF6. Resuming there skips the push and the R4 setup
            // and runs from L_2_80 with the register values already in the context.
            if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x0205EAF6))) {

            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205EAE0, 4, thumb: true);
            Recomp.NoteBlock(ctx, 0x0205EAEC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0205EAEC);
            var temp85 = ctx.R13;
            // push {r4, r14}: R4 goes to the lower address, so the matching pop reads it first.
            Memory.Write32(temp85 - 8, ctx.R4); // push {r4, r14}
            Memory.Write32(temp85 - 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp85 - 8, 2, true);
            ctx.R13 = temp85 - 8;
            // R4 starts at 1 and is cleared only when R1 is non-zero, so it ends as 1 exactly when
            // R1 is zero.
            ctx.R4 = 1;
            var temp87 = ctx.R1;
            var temp88 = 0u;
            var temp89 = temp87 - temp88;
            ctx.Z = temp89 == 0;
            ctx.V = (int)((temp87 ^ temp88) & (temp87 ^ temp89)) < 0;
            if (ctx.Z) { // beq (Z=1)
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205EAF6, thumb: true);
            }
            else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205EAE0, 1, thumb: true);
            ctx.R4 = 0;
            }
            }
            L_2_80:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205EAE0, 5, thumb: true) + 1 + CPUTiming.FetchCycles(0x0205EB00, 7, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205EB10);
            ctx.R1 = 0x0219C49C;
            // Entries are 16 bytes apart, and R0 is overwritten with the byte offset.
            ctx.R0 = ctx.R0 << 4;
            ctx.R3 = Loads.Halfword(ctx.R1 + ctx.R0); // ldrh r3, [r1, r0]
            ctx.R2 = 2;
            // bic clears bit 1 of the entry before the new bit is ORed in.
            ctx.R3 = ctx.R3 & ~ctx.R2;
            // The lsl/lsr 16 pair truncates R4 to 16 bits, and the lsl 31 / logical lsr 30 pair
            // moves its bit 0 to bit 1. R4 = 1 becomes 0x80000000 and then 2; R4 = 0 stays 0.
            ctx.R2 = ctx.R4 << 16;
            ctx.R2 = ctx.R2 >> 16;
            ctx.R2 = ctx.R2 << 31;
            var temp113 = ctx.R2 >> 30;
            // Carry is the last bit shifted out by lsr 30, which is bit 29 of the pre-shift value.
            ctx.C = (ctx.R2 & 0x20000000) != 0;
            ctx.R2 = temp113;
            var temp114 = ctx.R2 | ctx.R3;
            ctx.N = (int)temp114 < 0;
            ctx.Z = temp114 == 0;
            ctx.R2 = temp114;
            Memory.Write16(ctx.R1 + ctx.R0, (ushort)ctx.R2); // strh r2, [r1, r0]
            var temp116 = ctx.R13;
            // pop {r4, r15}: R4 is restored, and the saved return address is loaded into a local
            // rather than into R14.
            ctx.R4 = Memory.Read32(temp116); // pop {r4, r15}
            var temp118 = Memory.Read32(temp116 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp116, 2, false);
            ctx.R13 = temp116 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(temp118, (temp118 & 1) != 0);
            // Any popped address other than the entry return is dispatched: 0x0205EAF6 re-enters
            // L_2_80, other addresses from 0x0205EAEE to 0x0205EB13 throw, and the rest go through
            // IndirectJump and TailJump.
            if ((temp118 & ~1u) != _tailReturn) {
                if ((temp118 & ~1u) == 0x0205EAF6) goto L_2_80;
            if ((temp118 & ~1u) - 0x0205EAEEu < 38) throw Recomp.JumpError("FUN_0205EAEC", 0x0205EB0C, temp118);
            var temp119 = ctx.R14;
            Recomp.IndirectJump(ctx, temp118);
            Recomp.TailJump(ctx, temp119, _tailReturn);
            }
            // The T bit here is taken from bit 0 of R14, not from the popped address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xff);
            return;
        }

        /// <summary>
        /// Uses R0 as an index and does nothing unless bit 0 of the halfword at 0x0219C49C + R0*16
        /// is set. If it is, the function calls the +56 table entry of the object in word slot R0
        /// of 0x0219C2A8. When R1 is non-zero, it then calls the +28 entry of the object at
        /// 0x0219CEAC + R0*320, and the first object's +28 entry with that result and 0. Last it
        /// calls the first object's +32 entry.
        /// </summary>
        public static void FUN_0205EB14(RecompContext ctx) {
            Recomp.NoteEntry(0x0205EB14);

            // LR is about to become whatever the epilogue returns to — save it
            // to mask the function's own return address off any later captures.
            var _tailReturn = ctx.R14 & ~1u;

            // Each resume address is the point just after one of the four calls.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0205EB32)) goto L_2_146;
                if (Recomp.TakePendingResume(0x0205EB46)) goto L_2_194;
                if (Recomp.TakePendingResume(0x0205EB52)) goto L_2_198;
                if (Recomp.TakePendingResume(0x0205EB5A)) goto L_2_202;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205EB00, 6, thumb: true) + CPUTiming.FetchCycles(0x0205EB20, 3, thumb: true);
            Recomp.NoteBlock(ctx, 0x0205EB14);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0205EB14);
            var temp79 = ctx.R13;
            // push {r3-r7, r14}. R4-R7 are callee-saved under the ARM procedure call standard, so
            // the index, flag and table values placed in them below are expected to survive the
            // calls.
            Memory.Write32(temp79 - 24, ctx.R3); // push {r3, r4, r5, r6, r7, r14}
            Memory.Write32(temp79 - 20, ctx.R4);
            Memory.Write32(temp79 - 16, ctx.R5);
            Memory.Write32(temp79 - 12, ctx.R6);
            Memory.Write32(temp79 - 8, ctx.R7);
            Memory.Write32(temp79 - 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp79 - 24, 6, true);
            ctx.R13 = temp79 - 24;
            ctx.R5 = ctx.R0;
            var temp81 = ctx.R1;
            var temp82 = 0u;
            // adds r6, r1, #0 copies R1 into R6, which later decides whether the two +28 calls
            // run.
            var temp83 = temp81 + temp82;
            ctx.V = (int)((temp81 ^ temp83) & (temp82 ^ temp83)) < 0;
            ctx.R6 = temp83;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205EB5C);
            ctx.R0 = 0x0219C49C;
            ctx.R1 = ctx.R5 << 4;
            ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R1); // ldrh r0, [r0, r1]
            // lsl 31 then lsr 31 isolate bit 0 of the entry, and Z set means the bit is clear,
            // which skips every call. For example, R5 = 2 reads the halfword at 0x0219C4BC.
            ctx.R0 = ctx.R0 << 31;
            var temp121 = ctx.R0 >> 31;
            ctx.N = (int)temp121 < 0;
            ctx.Z = temp121 == 0;
            ctx.C = (ctx.R0 & 0x40000000) != 0;
            ctx.R0 = temp121;
            if (ctx.Z) { // beq (Z=1)
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205EB5A, thumb: true);
                goto L_2_202;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205EB20, 6, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205EB60);
            ctx.R7 = 0x0219C2A8;
            // R4 = R5*4 is the byte offset of the index's word in the 0x0219C2A8 table; for R5 = 2
            // the object pointer is read from 0x0219C2B0.
            var temp123 = ctx.R5 << 2;
            ctx.N = (int)temp123 < 0;
            ctx.Z = temp123 == 0;
            ctx.C = (ctx.R5 & 0x40000000) != 0;
            ctx.R4 = temp123;
            // The object's first word points at a table of code addresses; the word at +56 is
            // called with R0 still holding the object.
            ctx.R0 = Loads.Word(ctx.R7 + ctx.R4); // ldr r0, [r7, r4]
            ctx.R1 = Loads.Word(ctx.R0); // ldr r1, [r0]
            ctx.R1 = Loads.Word(ctx.R1 + 56); // ldr r1, [r1, #56]
            var temp77 = ctx.R1;
            // R14 is the next instruction's address with bit 0 set, marking a Thumb return.
            ctx.R14 = 0x0205EB33;
            Scheduler.Cycles += CPUTiming.JumpCycles(temp77, (temp77 & 1) != 0);
            ctx.R14 = 0x0205EB33;
            Recomp.LookupFunc(temp77)(ctx);
            // If the callee left an unwind in progress, this frame continues only when TryResumeAt
            // accepts 0x0205EB32. Otherwise it returns at once without popping its stack frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205EB32)) {
                return;
            }
            L_2_146:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205EB20, 2, thumb: true);
            var temp125 = ctx.R6;
            var temp126 = 0u;
            var temp127 = temp125 - temp126;
            ctx.N = (int)temp127 < 0;
            ctx.Z = temp127 == 0;
            ctx.C = temp125 >= temp126;
            ctx.V = (int)((temp125 ^ temp126) & (temp125 ^ temp127)) < 0;
            // A zero R6 skips both +28 calls and goes to the final +32 call.
            if (ctx.Z) { // beq (Z=1)
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205EB52, thumb: true);
                goto L_2_198;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205EB20, 5, thumb: true) + CPUTiming.FetchCycles(0x0205EB40, 3, thumb: true);
            ctx.R0 = ctx.R4;
            // R0 = R5 + 4*R5 = 5*R5, and lsl 6 makes it 320*R5. For R5 = 2 the object is at
            // 0x0219CEAC + 640 = 0x0219D12C.
            ctx.R0 = ctx.R5 + ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205EB64);
            ctx.R1 = 0x0219CEAC;
            ctx.R0 = ctx.R0 << 6;
            var temp128 = ctx.R1;
            var temp129 = ctx.R0;
            var temp130 = temp128 + temp129;
            ctx.N = (int)temp130 < 0;
            ctx.Z = temp130 == 0;
            ctx.C = temp130 < temp128;
            ctx.V = (int)((temp128 ^ temp130) & (temp129 ^ temp130)) < 0;
            ctx.R0 = temp130;
            // The +28 entry of this second object's table is called with R0 pointing at the
            // object.
            ctx.R1 = Loads.Word(ctx.R0); // ldr r1, [r0]
            ctx.R1 = Loads.Word(ctx.R1 + 28); // ldr r1, [r1, #28]
            var temp87 = ctx.R1;
            ctx.R14 = 0x0205EB47;
            Scheduler.Cycles += CPUTiming.JumpCycles(temp87, (temp87 & 1) != 0);
            ctx.R14 = 0x0205EB47;
            Recomp.LookupFunc(temp87)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205EB46)) {
                return;
            }
            L_2_194:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205EB40, 6, thumb: true);
            // adds r1, r0, #0 moves the call's result into R1 as the second argument of the next
            // call.
            var temp131 = ctx.R0;
            var temp132 = 0u;
            var temp133 = temp131 + temp132;
            ctx.C = temp133 < temp131;
            ctx.V = (int)((temp131 ^ temp133) & (temp132 ^ temp133)) < 0;
            ctx.R1 = temp133;
            ctx.R0 = Loads.Word(ctx.R7 + ctx.R4); // ldr r0, [r7, r4]
            // movs r2, #0 makes the third argument zero. R4 and R7 are used again without
            // reloading, relying on the callee to preserve them.
            var temp134 = 0u;
            ctx.N = (int)temp134 < 0;
            ctx.Z = temp134 == 0;
            ctx.R2 = temp134;
            ctx.R3 = Loads.Word(ctx.R0); // ldr r3, [r0]
            ctx.R3 = Loads.Word(ctx.R3 + 28); // ldr r3, [r3, #28]
            var temp90 = ctx.R3;
            ctx.R14 = 0x0205EB53;
            Scheduler.Cycles += CPUTiming.JumpCycles(temp90, (temp90 & 1) != 0);
            ctx.R14 = 0x0205EB53;
            Recomp.LookupFunc(temp90)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205EB52)) {
                return;
            }
            L_2_198:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205EB40, 4, thumb: true);
            // This +32 call on the first object is reached whether or not R6 was zero.
            ctx.R0 = Loads.Word(ctx.R7 + ctx.R4); // ldr r0, [r7, r4]
            ctx.R1 = Loads.Word(ctx.R0); // ldr r1, [r0]
            ctx.R1 = Loads.Word(ctx.R1 + 32); // ldr r1, [r1, #32]
            var temp93 = ctx.R1;
            ctx.R14 = 0x0205EB5B;
            Scheduler.Cycles += CPUTiming.JumpCycles(temp93, (temp93 & 1) != 0);
            ctx.R14 = 0x0205EB5B;
            Recomp.LookupFunc(temp93)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205EB5A)) {
                return;
            }
            L_2_202:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0205EB40, 1, thumb: true);
            var temp135 = ctx.R13;
            ctx.R3 = Memory.Read32(temp135); // pop {r3, r4, r5, r6, r7, r15}
            ctx.R4 = Memory.Read32(temp135 + 4);
            ctx.R5 = Memory.Read32(temp135 + 8);
            ctx.R6 = Memory.Read32(temp135 + 12);
            ctx.R7 = Memory.Read32(temp135 + 16);
            var temp137 = Memory.Read32(temp135 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp135, 6, false);
            ctx.R13 = temp135 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(temp137, (temp137 & 1) != 0);
            // A popped address matching one of the call sites re-enters that block, and other
            // addresses from 0x0205EB16 to 0x0205EB67 throw.
            if ((temp137 & ~1u) != _tailReturn) {
                if ((temp137 & ~1u) == 0x0205EB32) goto L_2_146;
                if ((temp137 & ~1u) == 0x0205EB46) goto L_2_194;
                if ((temp137 & ~1u) == 0x0205EB52) goto L_2_198;
                if ((temp137 & ~1u) == 0x0205EB5A) goto L_2_202;
            if ((temp137 & ~1u) - 0x0205EB16u < 82) throw Recomp.JumpError("FUN_0205EB14", 0x0205EB5A, temp137);
            var temp138 = ctx.R14;
            Recomp.IndirectJump(ctx, temp137);
            Recomp.TailJump(ctx, temp138, _tailReturn);
            }
            // Here the T bit comes from the popped return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((temp137 & 1) << 5), 0xff);
            return;
        }

        /// <summary>
        /// Does no guest work: after the block bookkeeping it performs bx lr. It returns to the
        /// caller, or dispatches R14 through IndirectJump when R14 differs from the entry return
        /// address.
        /// </summary>
        public static void FUN_0205EB68(RecompContext ctx) {
            Recomp.NoteEntry(0x0205EB68);

            // LR is about to become whatever the epilogue returns to — save it
            // to mask the function's own return address off any later captures.
            var _tailReturn = ctx.R14 & ~1u;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205EB60, 1, thumb: true);
            Recomp.NoteBlock(ctx, 0x0205EB68);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0205EB68);
            var temp65 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(temp65, (temp65 & 1) != 0);
            if ((temp65 & ~1u) != _tailReturn) {
            var temp66 = ctx.R14;
            Recomp.IndirectJump(ctx, temp65);
            Recomp.TailJump(ctx, temp66, _tailReturn);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xff);
            return;
        }
    }
}
