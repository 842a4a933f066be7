/*
 * Eight static methods each carry out a short ARM routine on a RecompContext. They charge fetch
 * and memory cycles to Scheduler.Cycles, let due scheduler events run at block starts, move values
 * between ctx registers and emulated memory, and finish by branching through a return address read
 * back from the emulated stack. FUN_020C9478 and FUN_020C9498 store a fixed word into the object
 * passed in R0, then walk a zero-terminated chain linked through offset 8, calling FUN_0209E9CC on
 * each node, and return the object in R0; FUN_020C9498 also passes the object to FUN_0205799C. The
 * other six share one shape: subtract 24 from R0, keep R2, and continue at a fixed code address
 * obtained from a push and pop. Every method records its caller's link on entry. At the exit it
 * returns normally when the popped address matches that link, jumps to an internal label or throws
 * Recomp.JumpError for addresses inside its own range, and otherwise hands off through
 * Recomp.IndirectJump and Recomp.TailJump.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        #region Original Functions
        public static partial class Original
        {
            /// <summary>
            /// Stores the constant word at [R0], then follows the chain starting at the word at
            /// R0+8, where each node's own word at offset 8 names the next node, calling
            /// FUN_0209E9CC with R0 set to each node until a zero link ends the walk. Example:
            /// object O with O+8 = A, A+8 = B, B+8 = 0 calls FUN_0209E9CC for A, then for B, and
            /// returns O in R0. R4 holds the object throughout and R5 holds the next link across
            /// each call; both, with R3 and the link, are saved in a 16-byte frame.
            /// </summary>
            public static void FUN_020C9478(RecompContext ctx)
            {
                Recomp.NoteEntry(34378872); // 0x020c9478
                // Caller's return address with bit 0 cleared; the exit path compares the popped
                // link against it to tell a plain return from a branch elsewhere.
                uint FUN_020c945c_lr = ctx.R14 & ~1u;
                // When an unwind resumes into this method, TakePendingResume selects the label
                // matching the stored resume address and skips the prologue, so ctx registers and
                // the stack frame must already be in place.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(34378884)) goto L_020c9484;
                    if (Recomp.TakePendingResume(34378890)) goto L_020c948a;
                    if (Recomp.TakePendingResume(34378892)) goto L_020c948c;
                }
                // The block cost is charged before NoteBlock and the event check, so HandleEvents
                // sees a total that already includes this block.
                Scheduler.Cycles += CPUTiming.FetchCycles(34378848, 4, true) + CPUTiming.FetchCycles(34378880, 2, true); // block start 0x020c9478
                Recomp.NoteBlock(ctx, 34378872);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34378872);
                // Push {R3, R4, R5, LR}: four words below SP, with R3 at the lowest address and
                // the link at the highest, the same order the exit reads them back.
                uint _hw__saved_regs_SP_0x020c947c = ctx.R13;
                uint _hw__saved_regs_addr_0x020c947c = _hw__saved_regs_SP_0x020c947c - 16;
                Memory.Write32(_hw__saved_regs_addr_0x020c947c, ctx.R3);
                Memory.Write32(_hw__saved_regs_addr_0x020c947c + 4, ctx.R4);
                Memory.Write32(_hw__saved_regs_addr_0x020c947c + 8, ctx.R5);
                Memory.Write32(_hw__saved_regs_addr_0x020c947c + 12, ctx.R14);
                // Credits back the sequential-access saving that CPUTiming computes for the four
                // consecutive stores.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_hw__saved_regs_addr_0x020c947c, 4, true);
                // SP is lowered only after the writes, which are addressed from the SP value saved
                // above.
                ctx.R13 -= 16;
                // R4 keeps the object pointer for the whole method; R0 is reused for chain nodes
                // and only gets the object back at the exit.
                ctx.R4 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34378900);
                // Constant word stored into the first word of the object before the chain is
                // walked.
                ctx.R0 = 34655992; // Constant propagation
                Memory.Write32(ctx.R4, ctx.R0);
                // First link is the word at object+8; a zero here makes the first test fail, so
                // FUN_0209E9CC is never called.
                ctx.R0 = Loads.Word(ctx.R4 + 8); // Pipeline-free update
                // Enters the loop at its test rather than its body, so an empty chain makes no
                // call.
                Scheduler.Cycles += CPUTiming.JumpCycles(34378892, true);
                goto L_020c948c;
            // Loop body, entered with R0 holding a nonzero node.
            L_020c9484:
                Scheduler.Cycles += CPUTiming.FetchCycles(34378880, 3, true);
                Recomp.NoteBlock(ctx, 34378884);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34378884);
                // The next link is read from node+8 before the call and parked in R5, which
                // becomes R0 once the call returns.
                ctx.R5 = Loads.Word(ctx.R0 + 8); // Pipeline-free update
                Scheduler.Cycles += CPUTiming.JumpCycles(34204108, true);
                // Return address is the call site 34378890 with bit 0 set, marking a Thumb return;
                // PushActiveCall records the same site without that bit so an unwind can resume at
                // L_020c948a.
                ctx.R14 = 34378891;
                Recomp.PushActiveCall(34378890);
                Funcs.FUN_0209E9CC(ctx);
                Recomp.PopActiveCall();
                // If the callee started an unwind, this frame returns at once unless TryResumeAt
                // accepts this call site as the place to carry on.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34378890)) return;
            L_020c948a:
                Scheduler.Cycles += CPUTiming.FetchCycles(34378880, 1, true);
                // Advances to the next node.
                ctx.R0 = ctx.R5;
            L_020c948c:
                Scheduler.Cycles += CPUTiming.FetchCycles(34378880, 2, true); // block start 0x020c948c
                // CMP R0, #0: only Z is tested below, so the loop repeats while the current node
                // is nonzero; C always comes out set because every unsigned value is at least 0.
                uint _cmp_cmp_lhs_0x020c948c = ctx.R0;
                uint _cmp_cmp_rhs_0x020c948c = 0;
                uint _cmp_cmp_res_0x020c948c = _cmp_cmp_lhs_0x020c948c - _cmp_cmp_rhs_0x020c948c;
                ctx.N = (int)_cmp_cmp_res_0x020c948c < 0;
                ctx.Z = _cmp_cmp_res_0x020c948c == 0;
                ctx.C = _cmp_cmp_lhs_0x020c948c >= _cmp_cmp_rhs_0x020c948c;
                ctx.V = ((int)((_cmp_cmp_lhs_0x020c948c ^ _cmp_cmp_rhs_0x020c948c) & (_cmp_cmp_lhs_0x020c948c ^ _cmp_cmp_res_0x020c948c))) < 0;
                // Jump cycles are charged only on the taken branch back to the body.
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34378884, true); goto L_020c9484; }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34378880, 2, true); // block start 0x020c949e
                // MOVS R0, R4: the object pointer becomes the return value; adding 0 leaves C and
                // V false, while N and Z follow the pointer.
                uint _mov_res_0x020c949e = ctx.R4;
                uint _cmp_cmp_lhs_0x020c949e = _mov_res_0x020c949e;
                uint _cmp_cmp_rhs_0x020c949e = 0;
                uint _cmp_cmp_res_0x020c949e = _cmp_cmp_lhs_0x020c949e + _cmp_cmp_rhs_0x020c949e;
                ctx.N = (int)_cmp_cmp_res_0x020c949e < 0;
                ctx.Z = _cmp_cmp_res_0x020c949e == 0;
                ctx.C = _cmp_cmp_res_0x020c949e < _cmp_cmp_lhs_0x020c949e;
                ctx.V = ((int)((_cmp_cmp_lhs_0x020c949e ^ _cmp_cmp_res_0x020c949e) & (_cmp_cmp_rhs_0x020c949e ^ _cmp_cmp_res_0x020c949e))) < 0;
                ctx.R0 = _cmp_cmp_res_0x020c949e;
                uint _postinc_addr_0x020c94a2 = ctx.R13;
                uint _restore_SP_0x020c94a2 = _postinc_addr_0x020c94a2;
                // Pop {R3, R4, R5, PC}: the words are read from the current SP in push order, and
                // the link word is kept aside as the branch target instead of being written to a
                // register.
                ctx.R3 = Memory.Read32(_restore_SP_0x020c94a2);
                ctx.R4 = Memory.Read32(_restore_SP_0x020c94a2 + 4);
                ctx.R5 = Memory.Read32(_restore_SP_0x020c94a2 + 8);
                uint _restore_LR_0x020c94a2 = Memory.Read32(_restore_SP_0x020c94a2 + 12);
                {
                    long _rlist_cases_save__restore_LR_0x020c94a2 = CPUTiming.SequentialSaving(_restore_SP_0x020c94a2, 4, false);
                    Scheduler.Cycles -= _rlist_cases_save__restore_LR_0x020c94a2;
                }
                // SP rises by 16 only after all four reads.
                ctx.R13 = (_postinc_addr_0x020c94a2 + 16);
                // Bit 0 of the popped link selects Thumb timing for the jump cost.
                Scheduler.Cycles += CPUTiming.JumpCycles(_restore_LR_0x020c94a2, (_restore_LR_0x020c94a2 & 1) != 0);
                // A popped link equal to the entry link is a plain return, so the C# method just
                // ends after the CPSR update.
                if ((_restore_LR_0x020c94a2 & ~1u) != FUN_020c945c_lr) {
                    // A popped link naming an internal label continues inside this method; only
                    // the loop body and the loop test are such targets.
                    switch (_restore_LR_0x020c94a2 & ~1u) {
                        case 34378884: goto L_020c9484;
                        case 34378892: goto L_020c948c;
                    }
                    // Any other address from two bytes past the entry up to but not including
                    // 34378904 has no label here, so it raises JumpError naming the pop site
                    // 34378898.
                    if ((_restore_LR_0x020c94a2 & ~1u) >= 34378874 && (_restore_LR_0x020c94a2 & ~1u) < 34378904) throw Recomp.JumpError("FUN_020C9478", 34378898, _restore_LR_0x020c94a2);
                    // R14 is read before IndirectJump so that TailJump gets the value it held at
                    // the pop, together with the caller's entry link.
                    uint _tmp_new_LR = ctx.R14;
                    Recomp.IndirectJump(ctx, _restore_LR_0x020c94a2);
                    Recomp.TailJump(ctx, _tmp_new_LR, FUN_020c945c_lr);
                }
                // Bit 5 of CPSR is the Thumb state bit. It is rebuilt from bit 0 of the return
                // address, and all other CPSR bits are kept.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_restore_LR_0x020c94a2 & 1u) << 5), 255);
            }
            /// <summary>
            /// Runs the same frame, chain walk and constant store as FUN_020C9478, calling
            /// FUN_0209E9CC for each node linked through offset 8. After the walk it calls
            /// FUN_0205799C with R0 set to the object, then returns the object in R0. Four resume
            /// points cover the loop body, the advance after FUN_0209E9CC, the loop test and the
            /// point after FUN_0205799C.
            /// </summary>
            public static void FUN_020C9498(RecompContext ctx)
            {
                Recomp.NoteEntry(34378904); // 0x020c9498
                // Entry link without bit 0, compared at the exit to detect a plain return.
                uint FUN_020c945c_lr = ctx.R14 & ~1u;
                // Resuming at L_020c94b6 re-enters after FUN_0205799C and expects R4 to still hold
                // the object.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(34378916)) goto L_020c94a4;
                    if (Recomp.TakePendingResume(34378922)) goto L_020c94aa;
                    if (Recomp.TakePendingResume(34378924)) goto L_020c94ac;
                    if (Recomp.TakePendingResume(34378934)) goto L_020c94b6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34378880, 4, true) + CPUTiming.FetchCycles(34378912, 2, true); // block start 0x020c9498
                Recomp.NoteBlock(ctx, 34378904);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34378904);
                // Frame layout matches FUN_020C9478: R3, R4, R5 and the link occupy SP-16 up to
                // SP-4.
                uint _hw__saved_regs_SP_0x020c949c = ctx.R13;
                uint _hw__saved_regs_addr_0x020c949c = _hw__saved_regs_SP_0x020c949c - 16;
                Memory.Write32(_hw__saved_regs_addr_0x020c949c, ctx.R3);
                Memory.Write32(_hw__saved_regs_addr_0x020c949c + 4, ctx.R4);
                Memory.Write32(_hw__saved_regs_addr_0x020c949c + 8, ctx.R5);
                Memory.Write32(_hw__saved_regs_addr_0x020c949c + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_hw__saved_regs_addr_0x020c949c, 4, true);
                ctx.R13 -= 16;
                ctx.R4 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34378940);
                ctx.R0 = 34655992; // Constant propagation
                Memory.Write32(ctx.R4, ctx.R0);
                // A zero link at object+8 skips every FUN_0209E9CC call, but FUN_0205799C still
                // runs.
                ctx.R0 = Loads.Word(ctx.R4 + 8); // Pipeline-free update
                Scheduler.Cycles += CPUTiming.JumpCycles(34378924, true);
                goto L_020c94ac;
            L_020c94a4:
                Scheduler.Cycles += CPUTiming.FetchCycles(34378912, 3, true);
                Recomp.NoteBlock(ctx, 34378916);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34378916);
                // Next link held in R5 across the FUN_0209E9CC call.
                ctx.R5 = Loads.Word(ctx.R0 + 8); // Pipeline-free update
                Scheduler.Cycles += CPUTiming.JumpCycles(34204108, true);
                // Call site 34378922 with bit 0 set, so the callee returns in Thumb state to
                // L_020c94aa.
                ctx.R14 = 34378923;
                Recomp.PushActiveCall(34378922);
                Funcs.FUN_0209E9CC(ctx);
                Recomp.PopActiveCall();
                // Unwind check after FUN_0209E9CC; a rejected resume ends this frame here.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34378922)) return;
            L_020c94aa:
                Scheduler.Cycles += CPUTiming.FetchCycles(34378912, 1, true);
                ctx.R0 = ctx.R5;
            L_020c94ac:
                Scheduler.Cycles += CPUTiming.FetchCycles(34378912, 2, true); // block start 0x020c94ac
                uint _cmp_cmp_lhs_0x020c94ac = ctx.R0;
                uint _cmp_cmp_rhs_0x020c94ac = 0;
                uint _cmp_cmp_res_0x020c94ac = _cmp_cmp_lhs_0x020c94ac - _cmp_cmp_rhs_0x020c94ac;
                ctx.N = (int)_cmp_cmp_res_0x020c94ac < 0;
                ctx.Z = _cmp_cmp_res_0x020c94ac == 0;
                ctx.C = _cmp_cmp_lhs_0x020c94ac >= _cmp_cmp_rhs_0x020c94ac;
                ctx.V = ((int)((_cmp_cmp_lhs_0x020c94ac ^ _cmp_cmp_rhs_0x020c94ac) & (_cmp_cmp_lhs_0x020c94ac ^ _cmp_cmp_res_0x020c94ac))) < 0;
                // One FUN_0209E9CC call per nonzero node; a zero node leaves the loop.
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34378916, true); goto L_020c94a4; }
                Scheduler.Cycles += CPUTiming.FetchCycles(34378912, 3, true); // block start 0x020c94be
                // R0 = R4 + 0 with flags: the object becomes the argument to FUN_0205799C, and
                // with nothing added C and V come out false.
                uint _mov_add_lhs_add_0x020c94be = ctx.R4;
                uint _mov_res_0x020c94be = _mov_add_lhs_add_0x020c94be + 0;
                ctx.N = (int)_mov_res_0x020c94be < 0;
                ctx.Z = _mov_res_0x020c94be == 0;
                ctx.C = _mov_res_0x020c94be < _mov_add_lhs_add_0x020c94be;
                ctx.V = ((int)((_mov_add_lhs_add_0x020c94be ^ _mov_res_0x020c94be) & (0 ^ _mov_res_0x020c94be))) < 0;
                ctx.R0 = _mov_res_0x020c94be;
                Scheduler.Cycles += CPUTiming.JumpCycles(33913244, true);
                // Return address for FUN_0205799C; resuming at 34378934 continues at L_020c94b6.
                ctx.R14 = 34378935;
                Recomp.PushActiveCall(34378934);
                Funcs.FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                // Same unwind rule as above, for the FUN_0205799C call site.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34378934)) return;
            L_020c94b6:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34378912, 2, true); // block start 0x020c94b6
                // R0 is reloaded from R4 after the call, so the method returns the object whatever
                // FUN_0205799C left in R0.
                uint _mov_res_0x020c94b6 = ctx.R4;
                uint _mov_add_rhs_0x020c94b6 = 0;
                uint _ldm_postinc_addr_0x020c94b8 = _mov_res_0x020c94b6 + _mov_add_rhs_0x020c94b6;
                ctx.N = (int)_ldm_postinc_addr_0x020c94b8 < 0;
                ctx.Z = _ldm_postinc_addr_0x020c94b8 == 0;
                ctx.C = _ldm_postinc_addr_0x020c94b8 < _mov_res_0x020c94b6;
                ctx.V = ((int)((_mov_res_0x020c94b6 ^ _ldm_postinc_addr_0x020c94b8) & (_mov_add_rhs_0x020c94b6 ^ _ldm_postinc_addr_0x020c94b8))) < 0;
                ctx.R0 = _ldm_postinc_addr_0x020c94b8;
                uint _postinc_addr_0x020c94be = ctx.R13;
                uint _restore_SP_0x020c94be = _postinc_addr_0x020c94be;
                // Restores R3, R4, R5 from the frame; the stored link is kept aside as the branch
                // target.
                ctx.R3 = Memory.Read32(_restore_SP_0x020c94be);
                ctx.R4 = Memory.Read32(_restore_SP_0x020c94be + 4);
                ctx.R5 = Memory.Read32(_restore_SP_0x020c94be + 8);
                uint _restore_LR_0x020c94be = Memory.Read32(_restore_SP_0x020c94be + 12);
                {
                    long _rlist_cases_save__restore_LR_0x020c94be = CPUTiming.SequentialSaving(_restore_SP_0x020c94be, 4, false);
                    Scheduler.Cycles -= _rlist_cases_save__restore_LR_0x020c94be;
                }
                ctx.R13 = (_postinc_addr_0x020c94be + 16);
                Scheduler.Cycles += CPUTiming.JumpCycles(_restore_LR_0x020c94be, (_restore_LR_0x020c94be & 1) != 0);
                if ((_restore_LR_0x020c94be & ~1u) != FUN_020c945c_lr) {
                    switch (_restore_LR_0x020c94be & ~1u) {
                        // Only the loop body and loop test are reachable from the popped link;
                        // L_020c94aa and L_020c94b6 are entered only by resume.
                        case 34378916: goto L_020c94a4;
                        case 34378924: goto L_020c94ac;
                    }
                    // The range here runs from two bytes past the entry up to 34378944, and the
                    // error names the pop site 34378936.
                    if ((_restore_LR_0x020c94be & ~1u) >= 34378906 && (_restore_LR_0x020c94be & ~1u) < 34378944) throw Recomp.JumpError("FUN_020C9498", 34378936, _restore_LR_0x020c94be);
                    uint _tmp_new_LR = ctx.R14;
                    Recomp.IndirectJump(ctx, _restore_LR_0x020c94be);
                    Recomp.TailJump(ctx, _tmp_new_LR, FUN_020c945c_lr);
                }
                // Same Thumb-bit rebuild as FUN_020C9478, taken from the popped link.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_restore_LR_0x020c94be & 1u) << 5), 255);
            }
            /// <summary>
            /// Subtracts 24 from R0 and continues at a fixed code address, leaving R2 as the caller
            /// passed it and SP at its entry value. The target is pushed and at once popped so it
            /// arrives as a return address, which the exit logic matches against the caller's link
            /// or passes to Recomp.IndirectJump. R12 ends equal to R2, and N, Z, C and V come from
            /// the subtraction.
            /// </summary>
            public static void FUN_020C94C0(RecompContext ctx)
            {
                Recomp.NoteEntry(34378944); // 0x020c94c0
                uint FUN_020c945c_lr = ctx.R14 & ~1u;
                // Nine fetches from one base plus a flat 2 cycles form the single block's cost;
                // this method has no resume labels and makes no calls.
                Scheduler.Cycles += 2 + CPUTiming.FetchCycles(34378944, 9, true); // block start 0x020c94c0
                Recomp.NoteBlock(ctx, 34378944);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34378944);
                // R2 is saved so it can hold the constant below without losing the caller's value.
                uint _hw__saved_regs_SP_0x020c94c6 = ctx.R13;
                uint _hw__saved_regs_addr_0x020c94c6 = _hw__saved_regs_SP_0x020c94c6 - 4;
                Memory.Write32(_hw__saved_regs_addr_0x020c94c6, ctx.R2);
                ctx.R13 -= 4;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34378964);
                // 4294967272 is 0xFFFFFFE8; adding it wraps modulo 2^32 and so subtracts 24 from
                // R0.
                ctx.R2 = 4294967272; // Constant propagation
                uint _mov_add_lhs_add_0x020c94d2 = ctx.R2;
                uint _mov_add_rhs_0x020c94d2 = ctx.R0;
                // Example: R0 = 100 gives 76 with C set, since the wrapped sum is below
                // 0xFFFFFFE8; R0 = 10 gives 0xFFFFFFF2 with N set and C clear.
                uint _mov_res_0x020c94d2 = _mov_add_lhs_add_0x020c94d2 + _mov_add_rhs_0x020c94d2;
                ctx.N = (int)_mov_res_0x020c94d2 < 0;
                ctx.Z = _mov_res_0x020c94d2 == 0;
                ctx.C = _mov_res_0x020c94d2 < _mov_add_lhs_add_0x020c94d2;
                ctx.V = ((int)((_mov_add_lhs_add_0x020c94d2 ^ _mov_res_0x020c94d2) & (_mov_add_rhs_0x020c94d2 ^ _mov_res_0x020c94d2))) < 0;
                ctx.R0 = _mov_res_0x020c94d2;
                uint _postinc_addr_0x020c94ee = ctx.R13;
                uint _restore_SP_0x020c94ee = _postinc_addr_0x020c94ee;
                // The caller's R2 comes back off the stack and is parked in R12, so R2 is free to
                // carry the target through the next push.
                ctx.R2 = Memory.Read32(_restore_SP_0x020c94ee);
                ctx.R13 = (_postinc_addr_0x020c94ee + 4);
                ctx.R12 = ctx.R2;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34378968);
                // Fixed continuation address, pushed and then popped as the branch target.
                ctx.R2 = 34359385; // Constant propagation
                uint _hw__saved_regs_SP_0x020c94f2 = ctx.R13;
                uint _hw__saved_regs_addr_0x020c94f2 = _hw__saved_regs_SP_0x020c94f2 - 4;
                Memory.Write32(_hw__saved_regs_addr_0x020c94f2, ctx.R2);
                ctx.R13 -= 4;
                // R2 gets the caller's value back from R12, so after the pop both R2 and R12 hold
                // it.
                ctx.R2 = ctx.R12;
                uint _postinc_addr_0x020c94f6 = ctx.R13;
                uint _restore_SP_0x020c94f6 = _postinc_addr_0x020c94f6;
                // The popped word is the constant just pushed, so the target never depends on the
                // caller; SP ends where it was on entry.
                uint _restore_LR_0x020c94f6 = Memory.Read32(_restore_SP_0x020c94f6);
                ctx.R13 = (_postinc_addr_0x020c94f6 + 4);
                Scheduler.Cycles += CPUTiming.JumpCycles(_restore_LR_0x020c94f6, (_restore_LR_0x020c94f6 & 1) != 0);
                // The direct-return path runs only if the fixed target equals the caller's own
                // link.
                if ((_restore_LR_0x020c94f6 & ~1u) != FUN_020c945c_lr) {
                    // No internal labels exist here; any target from two bytes past the entry up
                    // to 34378972 throws JumpError.
                    if ((_restore_LR_0x020c94f6 & ~1u) >= 34378946 && (_restore_LR_0x020c94f6 & ~1u) < 34378972) throw Recomp.JumpError("FUN_020C94C0", 34378960, _restore_LR_0x020c94f6);
                    // R14 is unchanged in this method, so TailJump receives the caller's link as
                    // it was on entry, bit 0 included.
                    uint _tmp_new_LR = ctx.R14;
                    Recomp.IndirectJump(ctx, _restore_LR_0x020c94f6);
                    Recomp.TailJump(ctx, _tmp_new_LR, FUN_020c945c_lr);
                }
                // The Thumb bit comes from ctx.R14 here, not from the popped target.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 255);
            }
            /// <summary>
            /// Same sequence as FUN_020C94C0 with its own continuation constant: R0 drops by 24, R2
            /// is kept, R12 ends equal to R2, and control continues at the fixed address unless it
            /// equals the caller's link.
            /// </summary>
            public static void FUN_020C94DC(RecompContext ctx)
            {
                Recomp.NoteEntry(34378972); // 0x020c94dc
                uint FUN_020c945c_lr = ctx.R14 & ~1u;
                // Cost is split between two fetch bases, 2 fetches from the first and 7 from the
                // second, plus a flat 2.
                Scheduler.Cycles += 2 + CPUTiming.FetchCycles(34378944, 2, true) + CPUTiming.FetchCycles(34378976, 7, true); // block start 0x020c94dc
                Recomp.NoteBlock(ctx, 34378972);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34378972);
                uint _hw__saved_regs_SP_0x020c94e2 = ctx.R13;
                uint _hw__saved_regs_addr_0x020c94e2 = _hw__saved_regs_SP_0x020c94e2 - 4;
                Memory.Write32(_hw__saved_regs_addr_0x020c94e2, ctx.R2);
                ctx.R13 -= 4;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34378992);
                // Same wrap: R0 = 24 gives 0 with both Z and C set.
                ctx.R2 = 4294967272; // Constant propagation
                uint _mov_add_lhs_add_0x020c94ee = ctx.R2;
                uint _mov_add_rhs_0x020c94ee = ctx.R0;
                uint _mov_res_0x020c94ee = _mov_add_lhs_add_0x020c94ee + _mov_add_rhs_0x020c94ee;
                ctx.N = (int)_mov_res_0x020c94ee < 0;
                ctx.Z = _mov_res_0x020c94ee == 0;
                ctx.C = _mov_res_0x020c94ee < _mov_add_lhs_add_0x020c94ee;
                ctx.V = ((int)((_mov_add_lhs_add_0x020c94ee ^ _mov_res_0x020c94ee) & (_mov_add_rhs_0x020c94ee ^ _mov_res_0x020c94ee))) < 0;
                ctx.R0 = _mov_res_0x020c94ee;
                uint _postinc_addr_0x020c9500 = ctx.R13;
                uint _restore_SP_0x020c9500 = _postinc_addr_0x020c9500;
                ctx.R2 = Memory.Read32(_restore_SP_0x020c9500);
                ctx.R13 = (_postinc_addr_0x020c9500 + 4);
                ctx.R12 = ctx.R2;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34378996);
                // Continuation target for this method, pushed and popped as the return address
                // below.
                ctx.R2 = 34359293; // Constant propagation
                uint _hw__saved_regs_SP_0x020c9504 = ctx.R13;
                uint _hw__saved_regs_addr_0x020c9504 = _hw__saved_regs_SP_0x020c9504 - 4;
                Memory.Write32(_hw__saved_regs_addr_0x020c9504, ctx.R2);
                ctx.R13 -= 4;
                ctx.R2 = ctx.R12;
                uint _postinc_addr_0x020c9508 = ctx.R13;
                uint _restore_SP_0x020c9508 = _postinc_addr_0x020c9508;
                uint _restore_LR_0x020c9508 = Memory.Read32(_restore_SP_0x020c9508);
                ctx.R13 = (_postinc_addr_0x020c9508 + 4);
                Scheduler.Cycles += CPUTiming.JumpCycles(_restore_LR_0x020c9508, (_restore_LR_0x020c9508 & 1) != 0);
                if ((_restore_LR_0x020c9508 & ~1u) != FUN_020c945c_lr) {
                    // The range covers two bytes past the entry up to 34379000; the error names
                    // 34378988.
                    if ((_restore_LR_0x020c9508 & ~1u) >= 34378974 && (_restore_LR_0x020c9508 & ~1u) < 34379000) throw Recomp.JumpError("FUN_020C94DC", 34378988, _restore_LR_0x020c9508);
                    uint _tmp_new_LR = ctx.R14;
                    Recomp.IndirectJump(ctx, _restore_LR_0x020c9508);
                    Recomp.TailJump(ctx, _tmp_new_LR, FUN_020c945c_lr);
                }
                // Thumb bit taken from the caller's R14.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 255);
            }
            /// <summary>
            /// Same pattern again: R0 less 24, R2 preserved, R12 clobbered, and continuation at its
            /// own fixed address through the push and pop.
            /// </summary>
            public static void FUN_020C94F8(RecompContext ctx)
            {
                Recomp.NoteEntry(34379000); // 0x020c94f8
                uint FUN_020c945c_lr = ctx.R14 & ~1u;
                // Fetch cost split as 4 and 5 across the two bases, plus a flat 2.
                Scheduler.Cycles += 2 + CPUTiming.FetchCycles(34378976, 4, true) + CPUTiming.FetchCycles(34379008, 5, true); // block start 0x020c94f8
                Recomp.NoteBlock(ctx, 34379000);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34379000);
                uint _hw__saved_regs_SP_0x020c94fe = ctx.R13;
                uint _hw__saved_regs_addr_0x020c94fe = _hw__saved_regs_SP_0x020c94fe - 4;
                Memory.Write32(_hw__saved_regs_addr_0x020c94fe, ctx.R2);
                ctx.R13 -= 4;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34379020);
                // R0 = 0 gives 0xFFFFFFE8 with N set and C clear, since the sum equals the left
                // operand and is not below it.
                ctx.R2 = 4294967272; // Constant propagation
                uint _mov_add_lhs_add_0x020c950a = ctx.R2;
                uint _mov_add_rhs_0x020c950a = ctx.R0;
                uint _mov_res_0x020c950a = _mov_add_lhs_add_0x020c950a + _mov_add_rhs_0x020c950a;
                ctx.N = (int)_mov_res_0x020c950a < 0;
                ctx.Z = _mov_res_0x020c950a == 0;
                ctx.C = _mov_res_0x020c950a < _mov_add_lhs_add_0x020c950a;
                ctx.V = ((int)((_mov_add_lhs_add_0x020c950a ^ _mov_res_0x020c950a) & (_mov_add_rhs_0x020c950a ^ _mov_res_0x020c950a))) < 0;
                ctx.R0 = _mov_res_0x020c950a;
                uint _postinc_addr_0x020c951c = ctx.R13;
                uint _restore_SP_0x020c951c = _postinc_addr_0x020c951c;
                ctx.R2 = Memory.Read32(_restore_SP_0x020c951c);
                ctx.R13 = (_postinc_addr_0x020c951c + 4);
                ctx.R12 = ctx.R2;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34379024);
                // Continuation target for this method.
                ctx.R2 = 34361225; // Constant propagation
                uint _hw__saved_regs_SP_0x020c9520 = ctx.R13;
                uint _hw__saved_regs_addr_0x020c9520 = _hw__saved_regs_SP_0x020c9520 - 4;
                Memory.Write32(_hw__saved_regs_addr_0x020c9520, ctx.R2);
                ctx.R13 -= 4;
                ctx.R2 = ctx.R12;
                uint _postinc_addr_0x020c9524 = ctx.R13;
                uint _restore_SP_0x020c9524 = _postinc_addr_0x020c9524;
                uint _restore_LR_0x020c9524 = Memory.Read32(_restore_SP_0x020c9524);
                ctx.R13 = (_postinc_addr_0x020c9524 + 4);
                Scheduler.Cycles += CPUTiming.JumpCycles(_restore_LR_0x020c9524, (_restore_LR_0x020c9524 & 1) != 0);
                if ((_restore_LR_0x020c9524 & ~1u) != FUN_020c945c_lr) {
                    // Range check from two bytes past the entry up to 34379028; the error names
                    // 34379016.
                    if ((_restore_LR_0x020c9524 & ~1u) >= 34379002 && (_restore_LR_0x020c9524 & ~1u) < 34379028) throw Recomp.JumpError("FUN_020C94F8", 34379016, _restore_LR_0x020c9524);
                    uint _tmp_new_LR = ctx.R14;
                    Recomp.IndirectJump(ctx, _restore_LR_0x020c9524);
                    Recomp.TailJump(ctx, _tmp_new_LR, FUN_020c945c_lr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 255);
            }
            /// <summary>
            /// Same pattern: R0 less 24, R2 preserved, R12 clobbered, and continuation at its own
            /// constant through the push and pop.
            /// </summary>
            public static void FUN_020C9514(RecompContext ctx)
            {
                Recomp.NoteEntry(34379028); // 0x020c9514
                uint FUN_020c945c_lr = ctx.R14 & ~1u;
                // Fetch cost split as 6 and 3 across the two bases, plus a flat 2.
                Scheduler.Cycles += 2 + CPUTiming.FetchCycles(34379008, 6, true) + CPUTiming.FetchCycles(34379040, 3, true); // block start 0x020c9514
                Recomp.NoteBlock(ctx, 34379028);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34379028);
                uint _hw__saved_regs_SP_0x020c951a = ctx.R13;
                uint _hw__saved_regs_addr_0x020c951a = _hw__saved_regs_SP_0x020c951a - 4;
                Memory.Write32(_hw__saved_regs_addr_0x020c951a, ctx.R2);
                ctx.R13 -= 4;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34379048);
                // R0 = 0x80000010 gives 0x7FFFFFF8 with C and V both set, since a negative signed
                // value minus 24 wraps to a positive one.
                ctx.R2 = 4294967272; // Constant propagation
                uint _mov_add_lhs_add_0x020c9526 = ctx.R2;
                uint _mov_add_rhs_0x020c9526 = ctx.R0;
                uint _mov_res_0x020c9526 = _mov_add_lhs_add_0x020c9526 + _mov_add_rhs_0x020c9526;
                ctx.N = (int)_mov_res_0x020c9526 < 0;
                ctx.Z = _mov_res_0x020c9526 == 0;
                ctx.C = _mov_res_0x020c9526 < _mov_add_lhs_add_0x020c9526;
                ctx.V = ((int)((_mov_add_lhs_add_0x020c9526 ^ _mov_res_0x020c9526) & (_mov_add_rhs_0x020c9526 ^ _mov_res_0x020c9526))) < 0;
                ctx.R0 = _mov_res_0x020c9526;
                uint _postinc_addr_0x020c9538 = ctx.R13;
                uint _restore_SP_0x020c9538 = _postinc_addr_0x020c9538;
                ctx.R2 = Memory.Read32(_restore_SP_0x020c9538);
                ctx.R13 = (_postinc_addr_0x020c9538 + 4);
                ctx.R12 = ctx.R2;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34379052);
                // Continuation target for this method.
                ctx.R2 = 34361137; // Constant propagation
                uint _hw__saved_regs_SP_0x020c953c = ctx.R13;
                uint _hw__saved_regs_addr_0x020c953c = _hw__saved_regs_SP_0x020c953c - 4;
                Memory.Write32(_hw__saved_regs_addr_0x020c953c, ctx.R2);
                ctx.R13 -= 4;
                ctx.R2 = ctx.R12;
                uint _postinc_addr_0x020c9540 = ctx.R13;
                uint _restore_SP_0x020c9540 = _postinc_addr_0x020c9540;
                uint _restore_LR_0x020c9540 = Memory.Read32(_restore_SP_0x020c9540);
                ctx.R13 = (_postinc_addr_0x020c9540 + 4);
                Scheduler.Cycles += CPUTiming.JumpCycles(_restore_LR_0x020c9540, (_restore_LR_0x020c9540 & 1) != 0);
                if ((_restore_LR_0x020c9540 & ~1u) != FUN_020c945c_lr) {
                    // Range check from two bytes past the entry up to 34379056; the error names
                    // 34379044.
                    if ((_restore_LR_0x020c9540 & ~1u) >= 34379030 && (_restore_LR_0x020c9540 & ~1u) < 34379056) throw Recomp.JumpError("FUN_020C9514", 34379044, _restore_LR_0x020c9540);
                    uint _tmp_new_LR = ctx.R14;
                    Recomp.IndirectJump(ctx, _restore_LR_0x020c9540);
                    Recomp.TailJump(ctx, _tmp_new_LR, FUN_020c945c_lr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 255);
            }
            /// <summary>
            /// Same pattern: R0 less 24, R2 preserved, R12 ends equal to R2, and continuation at
            /// its own fixed address.
            /// </summary>
            public static void FUN_020C9530(RecompContext ctx)
            {
                Recomp.NoteEntry(34379056); // 0x020c9530
                uint FUN_020c945c_lr = ctx.R14 & ~1u;
                // Fetch cost split as 8 and 1 across the two bases, plus a flat 2.
                Scheduler.Cycles += 2 + CPUTiming.FetchCycles(34379040, 8, true) + CPUTiming.FetchCycles(34379072, 1, true); // block start 0x020c9530
                Recomp.NoteBlock(ctx, 34379056);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34379056);
                uint _hw__saved_regs_SP_0x020c9536 = ctx.R13;
                uint _hw__saved_regs_addr_0x020c9536 = _hw__saved_regs_SP_0x020c9536 - 4;
                Memory.Write32(_hw__saved_regs_addr_0x020c9536, ctx.R2);
                ctx.R13 -= 4;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34379076);
                ctx.R2 = 4294967272; // Constant propagation
                uint _mov_add_lhs_add_0x020c9542 = ctx.R2;
                uint _mov_add_rhs_0x020c9542 = ctx.R0;
                uint _mov_res_0x020c9542 = _mov_add_lhs_add_0x020c9542 + _mov_add_rhs_0x020c9542;
                ctx.N = (int)_mov_res_0x020c9542 < 0;
                ctx.Z = _mov_res_0x020c9542 == 0;
                ctx.C = _mov_res_0x020c9542 < _mov_add_lhs_add_0x020c9542;
                ctx.V = ((int)((_mov_add_lhs_add_0x020c9542 ^ _mov_res_0x020c9542) & (_mov_add_rhs_0x020c9542 ^ _mov_res_0x020c9542))) < 0;
                ctx.R0 = _mov_res_0x020c9542;
                uint _postinc_addr_0x020c9554 = ctx.R13;
                uint _restore_SP_0x020c9554 = _postinc_addr_0x020c9554;
                ctx.R2 = Memory.Read32(_restore_SP_0x020c9554);
                ctx.R13 = (_postinc_addr_0x020c9554 + 4);
                ctx.R12 = ctx.R2;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34379080);
                // Continuation target for this method.
                ctx.R2 = 34361449; // Constant propagation
                uint _hw__saved_regs_SP_0x020c9558 = ctx.R13;
                uint _hw__saved_regs_addr_0x020c9558 = _hw__saved_regs_SP_0x020c9558 - 4;
                Memory.Write32(_hw__saved_regs_addr_0x020c9558, ctx.R2);
                ctx.R13 -= 4;
                ctx.R2 = ctx.R12;
                uint _postinc_addr_0x020c955c = ctx.R13;
                uint _restore_SP_0x020c955c = _postinc_addr_0x020c955c;
                uint _restore_LR_0x020c955c = Memory.Read32(_restore_SP_0x020c955c);
                ctx.R13 = (_postinc_addr_0x020c955c + 4);
                Scheduler.Cycles += CPUTiming.JumpCycles(_restore_LR_0x020c955c, (_restore_LR_0x020c955c & 1) != 0);
                if ((_restore_LR_0x020c955c & ~1u) != FUN_020c945c_lr) {
                    // Range check from two bytes past the entry up to 34379084; the error names
                    // 34379072.
                    if ((_restore_LR_0x020c955c & ~1u) >= 34379058 && (_restore_LR_0x020c955c & ~1u) < 34379084) throw Recomp.JumpError("FUN_020C9530", 34379072, _restore_LR_0x020c955c);
                    uint _tmp_new_LR = ctx.R14;
                    Recomp.IndirectJump(ctx, _restore_LR_0x020c955c);
                    Recomp.TailJump(ctx, _tmp_new_LR, FUN_020c945c_lr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 255);
            }
            /// <summary>
            /// Same pattern as the five methods above: R0 less 24, R2 preserved, and continuation
            /// at its own fixed address, or a plain return if that address equals the caller's
            /// link.
            /// </summary>
            public static void FUN_020C954C(RecompContext ctx)
            {
                Recomp.NoteEntry(34379084); // 0x020c954c
                uint FUN_020c945c_lr = ctx.R14 & ~1u;
                // A single fetch base covers all nine fetches, plus a flat 2.
                Scheduler.Cycles += 2 + CPUTiming.FetchCycles(34379072, 9, true); // block start 0x020c954c
                Recomp.NoteBlock(ctx, 34379084);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34379084);
                uint _hw__saved_regs_SP_0x020c9552 = ctx.R13;
                uint _hw__saved_regs_addr_0x020c9552 = _hw__saved_regs_SP_0x020c9552 - 4;
                Memory.Write32(_hw__saved_regs_addr_0x020c9552, ctx.R2);
                ctx.R13 -= 4;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34379104);
                ctx.R2 = 4294967272; // Constant propagation
                uint _mov_add_lhs_add_0x020c955e = ctx.R2;
                uint _mov_add_rhs_0x020c955e = ctx.R0;
                uint _mov_res_0x020c955e = _mov_add_lhs_add_0x020c955e + _mov_add_rhs_0x020c955e;
                ctx.N = (int)_mov_res_0x020c955e < 0;
                ctx.Z = _mov_res_0x020c955e == 0;
                ctx.C = _mov_res_0x020c955e < _mov_add_lhs_add_0x020c955e;
                ctx.V = ((int)((_mov_add_lhs_add_0x020c955e ^ _mov_res_0x020c955e) & (_mov_add_rhs_0x020c955e ^ _mov_res_0x020c955e))) < 0;
                ctx.R0 = _mov_res_0x020c955e;
                uint _postinc_addr_0x020c9570 = ctx.R13;
                uint _restore_SP_0x020c9570 = _postinc_addr_0x020c9570;
                ctx.R2 = Memory.Read32(_restore_SP_0x020c9570);
                ctx.R13 = (_postinc_addr_0x020c9570 + 4);
                ctx.R12 = ctx.R2;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34379108);
                // Continuation target for this method.
                ctx.R2 = 34361437; // Constant propagation
                uint _hw__saved_regs_SP_0x020c9574 = ctx.R13;
                uint _hw__saved_regs_addr_0x020c9574 = _hw__saved_regs_SP_0x020c9574 - 4;
                Memory.Write32(_hw__saved_regs_addr_0x020c9574, ctx.R2);
                ctx.R13 -= 4;
                ctx.R2 = ctx.R12;
                uint _postinc_addr_0x020c9578 = ctx.R13;
                uint _restore_SP_0x020c9578 = _postinc_addr_0x020c9578;
                uint _restore_LR_0x020c9578 = Memory.Read32(_restore_SP_0x020c9578);
                ctx.R13 = (_postinc_addr_0x020c9578 + 4);
                Scheduler.Cycles += CPUTiming.JumpCycles(_restore_LR_0x020c9578, (_restore_LR_0x020c9578 & 1) != 0);
                if ((_restore_LR_0x020c9578 & ~1u) != FUN_020c945c_lr) {
                    // Range check from two bytes past the entry up to 34379112; the error names
                    // 34379100.
                    if ((_restore_LR_0x020c9578 & ~1u) >= 34379086 && (_restore_LR_0x020c9578 & ~1u) < 34379112) throw Recomp.JumpError("FUN_020C954C", 34379100, _restore_LR_0x020c9578);
                    uint _tmp_new_LR = ctx.R14;
                    Recomp.IndirectJump(ctx, _restore_LR_0x020c9578);
                    Recomp.TailJump(ctx, _tmp_new_LR, FUN_020c945c_lr);
                }
                // Thumb bit taken from the caller's R14, as in the other five methods of this
                // shape.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 255);
            }
        }
        #endregion
    }
}
