/*
 * Keeps a doubly linked list of nodes sorted by an unsigned word at node offset 12, with ties
 * broken by a signed halfword at offset 16. Each node keeps its previous pointer at +20 and its
 * next pointer at +24, and a header structure holds the head at +12 and the tail at +16.
 * FUN_037FE138 fills a node from its arguments and a key from FUN_037FE530, then calls
 * FUN_037FE050, which pushes a frame, loads the header and head, and starts the walk. FUN_037FE0B0
 * and FUN_037FE060 call each other node by node, with R0 the new node, R1 the header and R12 the
 * current node, until the node is linked before the first larger node or appended at the tail.
 * FUN_037FE258 is called whenever the new node becomes the head, and FUN_037FE0EC unlinks a node
 * again.
 */
using System;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Entry for the sorted insert, with R0 holding the node. It pushes R3 and R14 as an
            /// 8-byte frame that it never pops itself; FUN_037FE0B0 or static_1_037FE0E0 pops it on
            /// the way out, so the walk must leave R13 unchanged.
            /// </summary>
            public static void FUN_037FE050(RecompContext ctx)
            {
                LibRecomp.ARM7.Recomp.NoteEntry(0x037FE050);
                // target_address is the caller's return address with the Thumb bit cleared; each
                // exit compares the popped or live return address to it to tell a plain return
                // from a jump elsewhere.
                uint target_address = ctx.R14 & ~1u;
                // The block's cycles are added up front, and HandleEvents runs once the running
                // total reaches the next scheduled event.
                Scheduler.Cycles += 12;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x037FE050);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x037FE050); }
                uint sp_122 = ctx.R13;
                uint sp_123 = sp_122 - 8;
                Memory.Write32(sp_123, ctx.R3);
                Memory.Write32(sp_123 + 4, ctx.R14);
                // Subtracts the saving for two sequential word stores from the flat cycle count
                // added above.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_123, 2);
                ctx.R13 = sp_122 - 8;
                // The literal word at 0x037FE0E8 is the header's address, and R1 keeps it for the
                // whole walk; the header's +12 field is the first node, which becomes the current
                // node in R12.
                ctx.R1 = Loads.Word(0x037FE0E8);
                ctx.R12 = Loads.Word(ctx.R1 + 12);
                Scheduler.Cycles += 4;
                // R14 is kept here because the exit in FUN_037FE0B0 reloads R14 from the pushed
                // frame.
                uint ra_124 = ctx.R14;
                // Starts the walk; a zero head, meaning an empty list, makes FUN_037FE0B0 append
                // the node at once.
                Funcs.FUN_037FE0B0(ctx);
                LibRecomp.ARM7.Recomp.TailJump(ctx, ra_124, target_address);
                return;
            }
            /// <summary>
            /// One step of the walk, reached from FUN_037FE0B0 only with R12 nonzero; it decides
            /// whether new node R0 goes before current node R12 or the walk moves on.
            /// </summary>
            public static void FUN_037FE060(RecompContext ctx)
            {
                LibRecomp.ARM7.Recomp.NoteEntry(0x037FE060);
                uint target_address = ctx.R14 & ~1u;
                // If a resume is pending at one of this method's return points, control jumps
                // straight to the label for that address instead of running from the top.
                if (LibRecomp.ARM7.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FE084)) goto L0;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FE0A8)) goto L1;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FE0AC)) goto L2;
                }
                Scheduler.Cycles += 12;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x037FE060);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x037FE060); }
                // R3 is the new node's key and R2 the current node's key, both being the unsigned
                // word at +12.
                ctx.R3 = Loads.Word(ctx.R0 + 12);
                ctx.R2 = Loads.Word(ctx.R12 + 12);
                uint tmp_125 = ctx.R2;
                uint op_127 = ctx.R3;
                uint tmp_126 = tmp_125 - op_127;
                // These flags repeat an ARM compare of the current key against the new key: C
                // means current >= new unsigned, and Z means the keys are equal.
                ctx.N = (int)tmp_126 < 0;
                ctx.Z = tmp_126 == 0;
                ctx.C = tmp_125 >= op_127;
                ctx.V = (int)((tmp_125 ^ op_127) & (tmp_125 ^ tmp_126)) < 0;
                // Example: a current key of 3 against a new key of 5 leaves C clear, so the walk
                // advances (L2); a current key of 7 sets C and clears Z, so the node goes in front
                // (L0).
                if (ctx.C)
                {
                    Scheduler.Cycles += 2;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += 12;
                        // Equal keys fall back to the signed halfwords at +16, with the current
                        // node's value in R3 and the new node's value in R2.
                        ctx.R3 = Loads.SignedHalfword(ctx.R12 + 16);
                        ctx.R2 = Loads.SignedHalfword(ctx.R0 + 16);
                        uint tmp_128 = ctx.R3;
                        uint op_130 = ctx.R2;
                        uint tmp_129 = tmp_128 - op_130;
                        ctx.N = (int)tmp_129 < 0;
                        ctx.Z = tmp_129 == 0;
                        ctx.C = tmp_128 >= op_130;
                        ctx.V = (int)((tmp_128 ^ op_130) & (tmp_128 ^ tmp_129)) < 0;
                        // This is a signed greater-than test, so the node goes in front only when
                        // the current halfword is strictly larger, e.g. 4 against 3. With 3
                        // against 3 the walk moves on, so a new node lands after every node
                        // holding the same pair of keys.
                        if (!ctx.Z && ctx.N == ctx.V)
                        {
                            goto L0;
                        }
                        else
                        {
                            Scheduler.Cycles += 4;
                            goto L2;
                        }
                    }
                    else
                    {
                        Scheduler.Cycles += 4;
                        goto L0;
                    }
                }
                else
                {
                    Scheduler.Cycles += 4;
                    goto L2;
                }
            // Links the new node in front of the current one: new.prev = current.prev (+20),
            // new.next = current (+24), and current.prev = new.
            L0:
                Scheduler.Cycles += 16;
                ctx.R2 = Loads.Word(ctx.R12 + 20);
                Memory.Write32(ctx.R0 + 20, ctx.R2);
                Memory.Write32(ctx.R0 + 24, ctx.R12);
                Memory.Write32(ctx.R12 + 20, ctx.R0);
                uint tmp_147 = ctx.R2;
                uint op_149 = 0;
                uint tmp_148 = tmp_147 - op_149;
                ctx.N = (int)tmp_148 < 0;
                ctx.Z = tmp_148 == 0;
                ctx.C = tmp_147 >= op_149;
                ctx.V = (int)((tmp_147 ^ op_149) & (tmp_147 ^ tmp_148)) < 0;
                // An existing previous node gets the new node as its next; the zero compare on the
                // old previous pointer drives both this store and the branch below.
                if (!ctx.Z)
                    Memory.Write32(ctx.R2 + 24, ctx.R0);
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 4;
                    uint ra_150 = ctx.R14;
                    // static_1_037FE0E0 pops the frame pushed by FUN_037FE050 and returns.
                    Funcs.static_1_037FE0E0(ctx);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, ra_150, target_address);
                    return;
                }
                Scheduler.Cycles += 4;
                // No previous node means the new node is now first, so the header's head field at
                // +12 is set to it before FUN_037FE258 runs.
                Memory.Write32(ctx.R1 + 12, ctx.R0);
                Scheduler.Cycles += 4;
                // R14 holds the address after the call, so the callee returns here; PushActiveCall
                // and PopActiveCall bracket the call.
                ctx.R14 = 0x037FE0A8;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x037FE0A8);
                Funcs.FUN_037FE258(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                // If unwinding is under way and the runtime does not resume at 0x037FE0A8, this
                // method returns at once; otherwise execution goes on at L1, the same label the
                // entry check uses for that address.
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x037FE0A8)) return;
            L1:
                Scheduler.Cycles += 2;
                Scheduler.Cycles += 4;
                uint ra_245 = ctx.R14;
                Funcs.static_1_037FE0E0(ctx);
                LibRecomp.ARM7.Recomp.TailJump(ctx, ra_245, target_address);
                return;
            // Advances to the next node (+24) and calls FUN_037FE0B0 again, where a zero next
            // pointer means an append at the tail. The two methods nest one host call per node
            // passed over, so the .NET call depth grows with the list length.
            L2:
                Scheduler.Cycles += 4;
                ctx.R12 = Loads.Word(ctx.R12 + 24);
                Funcs.FUN_037FE0B0(ctx);
            }
            /// <summary>
            /// Dispatches on current node R12: a nonzero node goes to the comparison step, and zero
            /// means the walk has reached past the tail or the list is empty, so the node is
            /// appended.
            /// </summary>
            public static void FUN_037FE0B0(RecompContext ctx)
            {
                LibRecomp.ARM7.Recomp.NoteEntry(0x037FE0B0);
                uint target_address = ctx.R14 & ~1u;
                // A pending resume at 0x037FE0E0, the point after the FUN_037FE258 call, skips the
                // body and goes straight to the frame pop.
                if (!LibRecomp.ARM7.Recomp.HasPendingResume || !LibRecomp.ARM7.Recomp.TakePendingResume(0x037FE0E0))
                {
                    Scheduler.Cycles += 4;
                    LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x037FE0B0);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) { LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x037FE0B0); }
                    uint tmp_256 = ctx.R12;
                    uint op_258 = 0;
                    uint tmp_257 = tmp_256 - op_258;
                    ctx.N = (int)tmp_257 < 0;
                    ctx.Z = tmp_257 == 0;
                    ctx.C = tmp_256 >= op_258;
                    ctx.V = (int)((tmp_256 ^ op_258) & (tmp_256 ^ tmp_257)) < 0;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += 4;
                        uint ra_259 = ctx.R14;
                        Funcs.FUN_037FE060(ctx);
                        LibRecomp.ARM7.Recomp.TailJump(ctx, ra_259, target_address);
                        return;
                    }
                    Scheduler.Cycles += 18;
                    // For the append, R3 is the old tail from header +16; the node gets prev = old
                    // tail and next = 0, and the header's tail becomes the node.
                    ctx.R3 = Loads.Word(ctx.R1 + 16);
                    ctx.R2 = 0;
                    Memory.Write32(ctx.R0 + 20, ctx.R3);
                    Memory.Write32(ctx.R0 + 24, ctx.R2);
                    Memory.Write32(ctx.R1 + 16, ctx.R0);
                    uint tmp_268 = ctx.R3;
                    uint op_270 = 0;
                    uint tmp_269 = tmp_268 - op_270;
                    ctx.N = (int)tmp_269 < 0;
                    ctx.Z = tmp_269 == 0;
                    ctx.C = tmp_268 >= op_270;
                    ctx.V = (int)((tmp_268 ^ op_270) & (tmp_268 ^ tmp_269)) < 0;
                    // An old tail gets the node as its next. With no old tail the list was empty,
                    // so the header's head (+12) is also set to the node and FUN_037FE258 is
                    // called.
                    if (!ctx.Z)
                        Memory.Write32(ctx.R3 + 24, ctx.R0);
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += 4;
                    }
                    else
                    {
                        Scheduler.Cycles += 4;
                        Memory.Write32(ctx.R1 + 12, ctx.R0);
                        Scheduler.Cycles += 4;
                        ctx.R14 = 0x037FE0E0;
                        LibRecomp.ARM7.Recomp.PushActiveCall(0x037FE0E0);
                        Funcs.FUN_037FE258(ctx);
                        LibRecomp.ARM7.Recomp.PopActiveCall();
                        if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x037FE0E0)) return;
                    }
                }
                // Pops the R3 and R14 saved by FUN_037FE050 and leaves through the popped address.
                while (true)
                {
                    Scheduler.Cycles += 6;
                    uint sp_300 = ctx.R13;
                    uint sp_299 = sp_300;
                    ctx.R3 = Memory.Read32(sp_299);
                    ctx.R14 = Memory.Read32(sp_299 + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_299, 2);
                    ctx.R13 = sp_300 + 8;
                    uint ra_301 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(ra_301, (ra_301 & 1u) != 0);
                    if ((ra_301 & ~1u) != target_address)
                    {
                        // A popped address of 0x037FE0E0 points at this pop itself, so the loop
                        // pops another frame instead of jumping.
                        if ((ra_301 & ~1u) == 0x037FE0E0)
                        {
                            continue;
                        }
                        else
                        {
                            // The unsigned subtraction makes this test true only for addresses
                            // 0x037FE0B2 to 0x037FE0E7 (0x037FE0B2 + 54 = 0x037FE0E8), which lie
                            // inside this method past its entry and raise JumpError. Any other
                            // address goes through IndirectJump.
                            if ((ra_301 & ~1u) - 0x037FE0B2 < 54)
                                throw LibRecomp.ARM7.Recomp.JumpError("FUN_037FE0B0", 0x037FE0E4, ra_301);
                            uint ra_302 = ctx.R14;
                            LibRecomp.ARM7.Recomp.IndirectJump(ctx, ra_301);
                            LibRecomp.ARM7.Recomp.TailJump(ctx, ra_302, target_address);
                        }
                    }
                    break;
                }
                // Sets the CPSR T bit (bit 5, 0x20) from bit 0 of the return address, as an ARM BX
                // does, so an odd address resumes in Thumb state.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1) << 5), 0xFF);
                return;
            }

            /// <summary>
            /// Shared exit for FUN_037FE060 that pops R3 and R14 from the frame pushed by
            /// FUN_037FE050 and returns. Only addresses 0x037FE0E2 to 0x037FE0E7 count as landing
            /// inside it.
            /// </summary>
            public static void static_1_037FE0E0(RecompContext ctx)
            {
                LibRecomp.ARM7.Recomp.NoteEntry(0x037FE0E0);
                uint target_address = ctx.R14 & ~1u;
                Scheduler.Cycles += 6;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x037FE0E0);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x037FE0E0); }
                uint sp_307 = ctx.R13;
                uint sp_306 = sp_307;
                ctx.R3 = Memory.Read32(sp_306);
                ctx.R14 = Memory.Read32(sp_306 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_306, 2);
                ctx.R13 = sp_307 + 8;
                uint ra_308 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(ra_308, (ra_308 & 1u) != 0);
                if ((ra_308 & ~1u) != target_address)
                {
                    if ((ra_308 & ~1u) - 0x037FE0E2 < 6)
                        throw LibRecomp.ARM7.Recomp.JumpError("static_1_037FE0E0", 0x037FE0E4, ra_308);
                    uint ra_309 = ctx.R14;
                    LibRecomp.ARM7.Recomp.IndirectJump(ctx, ra_308);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, ra_309, target_address);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1) << 5), 0xFF);
                return;
            }

            /// <summary>
            /// Unlinks node R0 from the list whose header is at the fixed address 0x03805640, using
            /// the same +20/+24 node fields and +12/+16 header fields; a zero R0 returns at once.
            /// The node's own +20 and +24 words are left as they were.
            /// </summary>
            public static void FUN_037FE0EC(RecompContext ctx)
            {
                LibRecomp.ARM7.Recomp.NoteEntry(0x037FE0EC);
                uint target_address = ctx.R14 & ~1u;
                Scheduler.Cycles += 4;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x037FE0EC);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x037FE0EC); }
                uint tmp_310 = ctx.R0;
                uint op_312 = 0;
                uint tmp_311 = tmp_310 - op_312;
                ctx.N = (int)tmp_311 < 0;
                ctx.Z = tmp_311 == 0;
                ctx.C = tmp_310 >= op_312;
                ctx.V = (int)((tmp_310 ^ op_312) & (tmp_310 ^ tmp_311)) < 0;
                if (ctx.Z)
                {
                    uint ra_313 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(ra_313, (ra_313 & 1u) != 0);
                    if ((ra_313 & ~1u) != target_address)
                    {
                        if ((ra_313 & ~1u) - 0x037FE0EE < 54)
                            throw LibRecomp.ARM7.Recomp.JumpError("FUN_037FE0EC", 0x037FE0F0, ra_313);
                        uint ra_314 = ctx.R14;
                        LibRecomp.ARM7.Recomp.IndirectJump(ctx, ra_313);
                        LibRecomp.ARM7.Recomp.TailJump(ctx, ra_314, target_address);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1) << 5), 0xFF);
                    return;
                }
                Scheduler.Cycles += 26;
                // R2 is the node's next pointer and R1 its previous pointer.
                ctx.R2 = Loads.Word(ctx.R0 + 24);
                ctx.R1 = Loads.Word(ctx.R0 + 20);
                uint tmp_326 = ctx.R2;
                ctx.Z = tmp_326 == 0;
                // With no next node, the header's tail becomes the previous node; otherwise
                // next.prev = prev. R0 is replaced by the header address only on a zero-pointer
                // branch, so on return R0 holds either the node or the header.
                if (ctx.Z)
                {
                    Scheduler.Cycles += 4;
                    ctx.R0 = 0x03805640;
                }
                if (!ctx.Z)
                    Memory.Write32(ctx.R2 + 20, ctx.R1);
                if (ctx.Z)
                    Memory.Write32(ctx.R0 + 16, ctx.R1);
                uint tmp_331 = ctx.R1;
                uint op_333 = 0;
                uint tmp_332 = tmp_331 - op_333;
                ctx.N = (int)tmp_332 < 0;
                ctx.Z = tmp_332 == 0;
                ctx.C = tmp_331 >= op_333;
                ctx.V = (int)((tmp_331 ^ op_333) & (tmp_331 ^ tmp_332)) < 0;
                // With no previous node, the header's head becomes the next node; otherwise
                // prev.next = next. Example: unlinking the only node writes zero to both the head
                // and the tail.
                if (ctx.Z)
                {
                    Scheduler.Cycles += 4;
                    ctx.R0 = 0x03805640;
                }
                if (!ctx.Z)
                    Memory.Write32(ctx.R1 + 24, ctx.R2);
                if (ctx.Z)
                    Memory.Write32(ctx.R0 + 12, ctx.R2);
                uint ra_334 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(ra_334, (ra_334 & 1u) != 0);
                if ((ra_334 & ~1u) != target_address)
                {
                    // This is the same range test as the early exit, covering 0x037FE0EE to
                    // 0x037FE123; only the address passed to JumpError differs.
                    if ((ra_334 & ~1u) - 0x037FE0EE < 54)
                        throw LibRecomp.ARM7.Recomp.JumpError("FUN_037FE0EC", 0x037FE11C, ra_334);
                    uint ra_335 = ctx.R14;
                    LibRecomp.ARM7.Recomp.IndirectJump(ctx, ra_334);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, ra_335, target_address);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1) << 5), 0xFF);
                return;
            }
            /// <summary>
            /// Zeroes the words at R0, R0+8 and R0+32 and returns with R1 = 0.
            /// </summary>
            public static void FUN_037FE124(RecompContext ctx)
            {
                LibRecomp.ARM7.Recomp.NoteEntry(0x037FE124);
                uint target_address = ctx.R14 & ~1u;
                Scheduler.Cycles += 10;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x037FE124);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x037FE124); }
                ctx.R1 = 0;
                Memory.Write32(ctx.R0, ctx.R1);
                Memory.Write32(ctx.R0 + 8, ctx.R1);
                Memory.Write32(ctx.R0 + 32, ctx.R1);
                uint ra_337 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(ra_337, (ra_337 & 1u) != 0);
                if ((ra_337 & ~1u) != target_address)
                {
                    // Return addresses from 0x037FE126 to 0x037FE137 lie inside this method
                    // (0x037FE126 + 18 = 0x037FE138) and raise JumpError.
                    if ((ra_337 & ~1u) - 0x037FE126 < 18)
                        throw LibRecomp.ARM7.Recomp.JumpError("FUN_037FE124", 0x037FE134, ra_337);
                    uint ra_338 = ctx.R14;
                    LibRecomp.ARM7.Recomp.IndirectJump(ctx, ra_337);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, ra_338, target_address);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1) << 5), 0xFF);
                return;
            }

            /// <summary>
            /// Fills node R0 and inserts it with FUN_037FE050. R1, R2 and R3 become the +16
            /// halfword, the +18 halfword and the +0 word, and a fifth argument from the caller's
            /// stack becomes the +4 word. The value returned by FUN_037FE584 is held in R4 and
            /// passed to FUN_037FE598 at the end.
            /// </summary>
            public static void FUN_037FE138(RecompContext ctx)
            {
                LibRecomp.ARM7.Recomp.NoteEntry(0x037FE138);
                uint target_address = ctx.R14 & ~1u;
                // Each address here is the return point of one call below, or a label that the
                // exit switch also jumps to, so a resume continues right after that call.
                if (LibRecomp.ARM7.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FE150)) goto L0;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FE168)) goto L1;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FE16C)) goto L2;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FE17C)) goto L3;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FE1B4)) goto L4;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FE1BC)) goto L5;
                }
                Scheduler.Cycles += 12;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x037FE138);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x037FE138); }
                uint sp_360 = ctx.R13;
                uint sp_359 = sp_360 - 32;
                // Saves R3 to R9 and R14 as a 32-byte frame, which puts the fifth argument at R13
                // + 32 once R13 is lowered.
                Memory.Write32(sp_359, ctx.R3);
                Memory.Write32(sp_359 + 4, ctx.R4);
                Memory.Write32(sp_359 + 8, ctx.R5);
                Memory.Write32(sp_359 + 12, ctx.R6);
                Memory.Write32(sp_359 + 16, ctx.R7);
                Memory.Write32(sp_359 + 20, ctx.R8);
                Memory.Write32(sp_359 + 24, ctx.R9);
                Memory.Write32(sp_359 + 28, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_359, 8);
                ctx.R13 = sp_360 - 32;
                // The arguments are copied to R5 to R8, which the ARM calling convention keeps
                // intact across the calls below.
                ctx.R8 = ctx.R0;
                ctx.R7 = ctx.R1;
                ctx.R6 = ctx.R2;
                ctx.R5 = ctx.R3;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x037FE150;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x037FE150);
                Funcs.FUN_037FE584(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x037FE150)) return;
            L0:
                Scheduler.Cycles += 6;
                ctx.R4 = ctx.R0;
                uint tmp_365 = ctx.R8;
                uint op_367 = 0;
                uint tmp_366 = tmp_365 - op_367;
                ctx.N = (int)tmp_366 < 0;
                ctx.Z = tmp_366 == 0;
                ctx.C = tmp_365 >= op_367;
                ctx.V = (int)((tmp_365 ^ op_367) & (tmp_365 ^ tmp_366)) < 0;
                // When R8 is nonzero, its first word is loaded; a zero word skips FUN_037FE6B0 and
                // goes to L2, and a nonzero word is passed to FUN_037FE6B0 in R0.
                if (ctx.Z)
                {
                    Scheduler.Cycles += 4;
                }
                else
                {
                    Scheduler.Cycles += 8;
                    ctx.R0 = Loads.Word(ctx.R8);
                    uint tmp_368 = ctx.R0;
                    uint op_370 = 0;
                    uint tmp_369 = tmp_368 - op_370;
                    ctx.N = (int)tmp_369 < 0;
                    ctx.Z = tmp_369 == 0;
                    ctx.C = tmp_368 >= op_370;
                    ctx.V = (int)((tmp_368 ^ op_370) & (tmp_368 ^ tmp_369)) < 0;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += 4;
                        goto L2;
                    }
                }
            L1:
                Scheduler.Cycles += 2;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x037FE16C;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x037FE16C);
                Funcs.FUN_037FE6B0(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x037FE16C)) return;
            L2:
                Scheduler.Cycles += 12;
                // The literal word at 0x037FE1C4 is an address. The halfword stored there goes to
                // R9, which is kept for the compare below and is also passed to FUN_037FE530 in
                // R0.
                ctx.R0 = Loads.Word(0x037FE1C4);
                ctx.R9 = Loads.Halfword(ctx.R0);
                ctx.R0 = ctx.R9;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x037FE17C;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x037FE17C);
                Funcs.FUN_037FE530(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x037FE17C)) return;
            L3:
                Scheduler.Cycles += 30;
                // R2 is the fifth argument, read just past the 32-byte saved frame.
                ctx.R2 = Loads.Word(ctx.R13 + 32);
                ctx.R1 = 0;
                uint tmp_381 = ctx.R7;
                uint op_383 = ctx.R9;
                uint tmp_382 = tmp_381 - op_383;
                ctx.N = (int)tmp_382 < 0;
                ctx.Z = tmp_382 == 0;
                ctx.C = tmp_381 >= op_383;
                ctx.V = (int)((tmp_381 ^ op_383) & (tmp_381 ^ tmp_382)) < 0;
                // When R7 <= R9 (signed), one is added to FUN_037FE530's result. For example, R7 =
                // 2 with R9 = 5 stores result + 1 as the key, while R7 = 6 stores the result
                // unchanged.
                if (ctx.Z || ctx.N != ctx.V)
                {
                    ctx.R0 = ctx.R0 + 1;
                }
                // The key in R0 goes to +12 and R7 to the +16 halfword, the two fields
                // FUN_037FE060 sorts by; the words at +28 and +36 are cleared.
                Memory.Write32(ctx.R8 + 28, ctx.R1);
                Memory.Write32(ctx.R8 + 12, ctx.R0);
                ctx.R1 = 0;
                ctx.R0 = ctx.R8;
                Memory.Write16(ctx.R8 + 16, (ushort)ctx.R7);
                Memory.Write16(ctx.R8 + 18, (ushort)ctx.R6);
                Memory.Write32(ctx.R8, ctx.R5);
                Memory.Write32(ctx.R8 + 4, ctx.R2);
                Memory.Write32(ctx.R8 + 36, ctx.R1);
                Scheduler.Cycles += 4;
                ctx.R14 = 0x037FE1B4;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x037FE1B4);
                // R0 equals R8 here, so FUN_037FE050 inserts this node into the sorted list.
                Funcs.FUN_037FE050(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x037FE1B4)) return;
            L4:
                Scheduler.Cycles += 4;
                // Hands the value saved from FUN_037FE584 back to FUN_037FE598.
                ctx.R0 = ctx.R4;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x037FE1BC;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x037FE1BC);
                Funcs.FUN_037FE598(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x037FE1BC)) return;
            L5:
                Scheduler.Cycles += 6;
                // Restores R3 to R9 and R14 and drops the 32-byte frame.
                uint sp_395 = ctx.R13;
                uint sp_394 = sp_395;
                ctx.R3 = Memory.Read32(sp_394);
                ctx.R4 = Memory.Read32(sp_394 + 4);
                ctx.R5 = Memory.Read32(sp_394 + 8);
                ctx.R6 = Memory.Read32(sp_394 + 12);
                ctx.R7 = Memory.Read32(sp_394 + 16);
                ctx.R8 = Memory.Read32(sp_394 + 20);
                ctx.R9 = Memory.Read32(sp_394 + 24);
                ctx.R14 = Memory.Read32(sp_394 + 28);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_394, 8);
                ctx.R13 = sp_395 + 32;
                uint ra_396 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(ra_396, (ra_396 & 1u) != 0);
                if ((ra_396 & ~1u) != target_address)
                {
                    // Popped addresses that match L1 (0x037FE168) or L2 (0x037FE16C) continue
                    // inside this method at those labels rather than leaving it.
                    switch (ra_396 & ~1u)
                    {
                        case 0x037FE168: goto L1;
                        case 0x037FE16C: goto L2;
                    }
                    // Other addresses from 0x037FE13A to 0x037FE1C3 (0x037FE13A + 138 =
                    // 0x037FE1C4) have no label to go to and raise JumpError, while addresses
                    // outside that range go through IndirectJump.
                    if ((ra_396 & ~1u) - 0x037FE13A < 138)
                        throw LibRecomp.ARM7.Recomp.JumpError("FUN_037FE138", 0x037FE1C0, ra_396);
                    uint ra_397 = ctx.R14;
                    LibRecomp.ARM7.Recomp.IndirectJump(ctx, ra_396);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, ra_397, target_address);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1) << 5), 0xFF);
                return;
            }
        }
    }
}
